/*
 * Plays a timed cutscene showing the event mob in two actions in a row. After the fade-in it holds
 * 2.5 s on the first, switches to the second, holds 1.0 s and fades out. It then deletes the
 * looping effect and returns the BGM volume before EventDone.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// イベント-最後攻撃　失敗
/// </summary>
public class BattleEvent_Sentinel21 : BattleEventScriptBase
{
    void Start()
    {
        StartCoroutine(PlayBattleEvent());
    }

    private IEnumerator PlayBattleEvent()
    {
        yield return StartCoroutine(WaitFadeOut());
        yield return StartCoroutine(FadeBGMVolume(0.7f));
        EventCharacterController Sentinel = null;
        yield return StartCoroutine(MakeEventMob(201030000, (obj) => { Sentinel = obj; }));

        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { effecr = obj; }));
        CameraUtil.SwitchEventCamera(true);
        CameraPathController Camera0 = SetupCamera(0, null);

        Camera0.Play();
        Sentinel.PlayAction(9100);
        // Camera0 and action 9100 are already running here, so this 0.1 s and the fade-in add to
        // the 2.5 s that 9100 stays on screen before 9101 starts.
        yield return new WaitForSeconds(0.1f);
        yield return StartCoroutine(WaitFadeIn());
        yield return new WaitForSeconds(2.5f);
        Sentinel.PlayAction(9101);
        yield return new WaitForSeconds(1.0f);
        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        yield return StartCoroutine(FadeReturnBGMVolume());
        EventDone();
    }
}
