/*
 * Plays a timed cutscene. It lowers the BGM, clears the enemies, spawns one event mob turned 45
 * degrees with a looping effect, and starts the event camera. After the fade-in it holds 3.5 s,
 * switches the mob to action 9111, holds 2.0 s and fades out before cleanup and EventDone.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// イベント-バッドエンド2 演出
/// </summary>
public class BattleEvent_Sif11 : BattleEventScriptBase
{
    void Start()
    {
        StartCoroutine(PlayBattleEvent());
    }

    private IEnumerator PlayBattleEvent()
    {
        yield return StartCoroutine(WaitFadeOut());
        yield return StartCoroutine(FadeBGMVolume(0.7f));
        VanishAllEnemy();
        EventCharacterController Sif = null;
        yield return StartCoroutine(MakeEventMob(205010000, (obj) => { Sif = obj; }));

        Sif.transform.localRotation = Quaternion.Euler(0f, 45f, 0f);
        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { effecr = obj; }));
        CameraUtil.SwitchEventCamera(true);
        CameraPathController Camera0 = SetupCamera(0, null);

        Camera0.Play();

        Sif.PlayAndWaitAction(9110);

        yield return new WaitForSeconds(0.1f);
        yield return StartCoroutine(WaitFadeIn());

        // Waits count from the end of WaitFadeIn: action 9111 starts 3.5 s after it and the
        // fade-out begins 2.0 s later, so 9111 plays about 2 s before fading.
        yield return new WaitForSeconds(3.5f);
        Sif.PlayAction(9111);
        yield return new WaitForSeconds(2.0f);
        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        yield return StartCoroutine(FadeReturnBGMVolume());
        EventDone();
    }
}
