/*
 * Plays a cutscene around one event mob turned 90 degrees on Y. During the fade-out it builds the
 * mob, a tracked looping effect and an effect placed at a fixed point. It then fades in and starts
 * the camera and a one-shot effect. It waits 9 s and then on the mob's action before fading out,
 * deleting the tracked effect and returning the BGM volume.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// イベント-バッドエンド１予兆演出
/// </summary>
public class BattleEvent_Sif10 : BattleEventScriptBase
{
    void Start()
    {
        StartCoroutine(PlayBattleEvent());
    }

    private IEnumerator PlayBattleEvent()
    {
        yield return StartCoroutine(WaitFadeOut());
        yield return StartCoroutine(FadeBGMVolume(0.7f));

        EventCharacterController Sif = null;
        yield return StartCoroutine(MakeEventMob(205010000, (obj) => { Sif = obj; }));
        Sif.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        Sif.PlayAction(9100);
        yield return new WaitForSeconds(0.5f);
        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(1, true, (obj) => { effecr = obj; }));
        // No callback is passed, so no handle is kept for this placed effect; only effecr is
        // passed to DeleteEffect at the end.
        yield return StartCoroutine(PlayEffect(2, new Vector3(3.5f, 0f, -19.5f), true));

        CameraUtil.SwitchEventCamera(true);
        CameraPathController Camera0 = SetupCamera(0, null);

        yield return new WaitForSeconds(0.25f);
        yield return StartCoroutine(WaitFadeIn());

        Sif.PlayAction(9100);
        Camera0.Play();

        StartCoroutine(PlayEffect(0));

        // The fixed 9 s runs first and Sif.WaitAction is awaited after it, so the fade-out cannot
        // start sooner than 9 s after Camera0.Play.
        yield return new WaitForSeconds(9.0f);

        yield return StartCoroutine(Sif.WaitAction());
        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        yield return StartCoroutine(FadeReturnBGMVolume());
        EventDone();
    }
}
