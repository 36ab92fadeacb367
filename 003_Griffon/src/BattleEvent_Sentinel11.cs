/*
 * Plays a fixed, timed cutscene. Under the fade-out it lowers the BGM, clears the enemies, and
 * spawns one event mob and a looping effect. It then starts the event camera and the mob's action,
 * fades in and holds 3.2 s. Finally it fades out, deletes the effect and returns the BGM volume
 * before EventDone.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// イベント-最後攻撃　成功
/// </summary>
public class BattleEvent_Sentinel11 : BattleEventScriptBase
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

        EventCharacterController Sentinel = null;
        // MakeEventMob hands the mob back through the callback because an iterator method cannot
        // return a value or take out parameters, so Sentinel stays null until this yield
        // completes.
        yield return StartCoroutine(MakeEventMob(201030000, (obj) => { Sentinel = obj; }));

        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { effecr = obj; }));

        CameraUtil.SwitchEventCamera(true);
        CameraPathController Camera0 = SetupCamera(0, null);
        Camera0.Play();
        Sentinel.PlayAction(9200);

        yield return new WaitForSeconds(0.1f);
        yield return StartCoroutine(WaitFadeIn());

        yield return new WaitForSeconds(3.2f);
        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        yield return StartCoroutine(FadeReturnBGMVolume());
        EventDone();
    }
}
