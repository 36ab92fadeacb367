/*
 * Plays a battle cutscene in which mob 200110000, turned 90 degrees and running action 10, travels
 * along camera path 1 while camera path 0 films it. After the fade-in, the mob's movement and the
 * camera start together, and effect 2 is placed three times at 2 second intervals. When the camera
 * path ends, effect 1 fires and the mob plays action 9100, which the script waits out. Cleanup
 * fades out, deletes effect 0, restores the music and calls EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Monkey10 : BattleEventScriptBase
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

        {
            EventCharacterController _Monkey = null;
            yield return StartCoroutine(MakeEventMob(200110000, (obj) => { 
                _Monkey = obj; }));
            _Monkey.transform.localRotation = Quaternion.Euler(0,90,0);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));

            CameraPathController ctrl = SetupCamera(0);
            _Monkey.PlayAction(10);
            // The mob is given its own instance of camera path 1 relative to this object's
            // transform, but it only starts moving at MoveStart after the fade-in.
            _Monkey.CameraPathMove(InstantiateCameraPath(1), this.gameObject.transform);
            yield return StartCoroutine(WaitFadeIn());
            _Monkey.MoveStart();
            ctrl.Play();

            // The three effect 2 copies appear at x = -15, -7.5 and 0 at about 0, 2 and 4 seconds
            // after the camera starts. None is awaited or kept, so DeleteEffect does not remove
            // them.
            StartCoroutine(PlayEffect(2, new Vector3(-15.0f, 0.0f, 0.0f), true, null));
            yield return new WaitForSeconds(2.0f);
            StartCoroutine(PlayEffect(2, new Vector3(-7.5f, 0.0f, 0.0f), true, null));
            yield return new WaitForSeconds(2.0f);
            StartCoroutine(PlayEffect(2, new Vector3(0.0f, 0.0f, 0.0f), true, null));

            yield return StartCoroutine(ctrl.WaitMoveEnd());

            // フラッシュ
            StartCoroutine(PlayEffect(1, null));
            // PlayAndWaitAction both starts action 9100 and waits for it to finish, so the
            // fade-out follows the end of that action.
            yield return StartCoroutine(_Monkey.PlayAndWaitAction(9100));

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            EventDone();
        }
    }
}
