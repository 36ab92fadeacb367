/*
 * Plays a battle cutscene in which mob 201030000 on action 50 moves along its own copy of camera
 * path 1 while camera path 0 films it. After the fade-in, a smoke effect 2 is placed at (0.4, 0,
 * -14) and its handle kept. The camera and the mob's movement then start, and the script waits for
 * the movement to finish instead of the camera. Effect 1 then fires, the mob plays action 9300 to
 * its end, and cleanup fades out, deletes both kept effects, restores the music and calls
 * EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Sentinel10 : BattleEventScriptBase
{
    // ================================================================================

    void Start()
    {
        // バトルイベント開始
        StartCoroutine(PlayBattleEvent());
    }

    // ================================================================================

    IEnumerator PlayBattleEvent()
    {
        // フェードアウト待ち
        yield return StartCoroutine(WaitFadeOut());
        // BGM再生音量を下げる
        yield return StartCoroutine(FadeBGMVolume(0.7f));

        EventCharacterController _Sentinel = null;
        yield return StartCoroutine(MakeEventMob(201030000, (obj) => { 
            _Sentinel = obj; }));
        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
            effecr = obj; }));

        CameraPathController ctrl = SetupCamera(0);
        _Sentinel.PlayAction(50);
        // The path is attached here but movement only begins at MoveStart, after the smoke effect
        // has been created.
        _Sentinel.CameraPathMove(InstantiateCameraPath(1), this.gameObject.transform);
        yield return StartCoroutine(WaitFadeIn());

        // 地ならし/////////////////////////////////////////////////
        EffectController smoke = null;
        yield return StartCoroutine(PlayEffect(2, new Vector3(0.4f, 0.0f, -14.0f), true, (obj) => { 
            smoke = obj; }));
        ctrl.Play();

        _Sentinel.MoveStart();
        // Timing follows the mob's movement, not the camera path, so a camera path longer than the
        // walk is cut off by the next steps.
        yield return StartCoroutine(_Sentinel.WaitMoveDone());

        // 実体　エフェクト発生////////////////////////////////////////////////
        StartCoroutine(PlayEffect(1, null));
        yield return StartCoroutine(_Sentinel.PlayAndWaitAction(9300));

        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);
        // Both effects whose handles were captured are removed once the screen is dark. Effect 1
        // was never captured and is not deleted here.
        DeleteEffect(smoke);

        // BGM再生音量を徐々に戻す
        yield return StartCoroutine(FadeReturnBGMVolume());

        EventDone();
    }
}
