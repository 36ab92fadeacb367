/*
 * Plays a battle cutscene for mob 200130000 without hiding the existing enemies. The music is
 * lowered to 0.7 and the mob is turned 90 degrees with effect 0 looping. Action 9100 and camera
 * path 0 start together right after the fade-in. When the camera path ends, a one-shot effect 1
 * starts, and the script waits for the action to end before fading out and cleaning up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Manticore10 : BattleEventScriptBase
{
    // ================================================================================

    void Start()
    {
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
            EventCharacterController _Manticore = null;
            yield return StartCoroutine(MakeEventMob(200130000, (obj) => { 
                _Manticore = obj; }));
            _Manticore.transform.localRotation = Quaternion.Euler(0,90,0);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));

            CameraUtil.SwitchEventCamera(true);

            CameraPathController ctrl = SetupCamera(0);
            yield return StartCoroutine(WaitFadeIn());
            // Action 9100 starts only after the fade-in has finished, so its opening is visible.
            _Manticore.PlayAction(9100);
            ctrl.Play();
            yield return StartCoroutine(ctrl.WaitMoveEnd());

            // フラッシュ
            StartCoroutine(PlayEffect(1, null));
            // The flash effect runs without being awaited. This wait on the action decides when
            // the fade-out begins.
            yield return StartCoroutine(_Manticore.WaitAction());

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            EventDone();
        }
    }
}
