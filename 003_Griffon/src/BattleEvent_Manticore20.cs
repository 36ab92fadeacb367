/*
 * Plays a battle cutscene that keeps the current enemies and spawns mob 200130000 turned 90
 * degrees, with effect 0 looping and the music lowered to 0.7. The camera path and action 9200
 * begin while the screen is dark, then effect 1 fires as the fade-in completes. The fade-out waits
 * for two things in turn: a fixed 5 seconds, then the end of the action. Cleanup deletes effect 0,
 * restores the music and calls EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Manticore20 : BattleEventScriptBase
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
            ctrl.Play();
            
            _Manticore.PlayAction(9200);

            // The 0.15 second pause gives action 9200 and the camera a head start before the
            // fade-in.
            yield return new WaitForSeconds(0.15f);

            yield return StartCoroutine(WaitFadeIn());

            StartCoroutine(PlayEffect(1, null));

            yield return new WaitForSeconds(5.0f);

            // Because this wait follows the fixed 5 seconds, the scene lasts at least 5 seconds
            // after the fade-in, and longer if action 9200 is still running.
            yield return StartCoroutine(_Manticore.WaitAction());


            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            EventDone();
        }
    }
}
