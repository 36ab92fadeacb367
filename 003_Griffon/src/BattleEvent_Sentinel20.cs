/*
 * Plays a timed cutscene in which the event mob walks along a camera path. The mob, effects and
 * path are set up between WaitFadeOut and WaitFadeIn, and walking and the camera start only after
 * the fade-in. The script then waits for the walk to end and for one full action. Last it fades
 * out, deletes the two effects it keeps handles for, returns the BGM volume and calls EventDone.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// イベント-最後の歴史１演出
/// </summary>
public class BattleEvent_Sentinel20 : BattleEventScriptBase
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

        CameraPathController Camera0 = SetupCamera(0, null);

        Sentinel.PlayAction(50);
        // The path is attached here, before the fade-in, but MoveStart is called only after it;
        // WaitMoveDone below waits on that walk.
        Sentinel.CameraPathMove(InstantiateCameraPath(1), gameObject.transform);

        yield return StartCoroutine(WaitFadeIn());

        Sentinel.MoveStart();

        Camera0.Play();
        EffectController smoke = null;
        yield return StartCoroutine(PlayEffect(2, new Vector3(17f,0f,-18f), true, (obj) => { smoke = obj; }));
        yield return StartCoroutine(Sentinel.WaitMoveDone());

        // Started without yield, so this effect plays alongside action 9000 and no handle is kept
        // for it.
        StartCoroutine(PlayEffect(1));

        yield return StartCoroutine(Sentinel.PlayAndWaitAction(9000));

        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        DeleteEffect(smoke);
        yield return StartCoroutine(FadeReturnBGMVolume());
        EventDone();
    }
}
