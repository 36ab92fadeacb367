/*
 * Plays a battle cutscene for mob 200130000, turned 90 degrees, without hiding the other enemies.
 * The music is lowered to 0.7 and effect 0 loops. The camera path and action 9210 start before the
 * fade-in. The timing is fixed throughout: 0.1 seconds, the fade-in, 1.5 seconds, then a switch to
 * action 9211 that is held for 2 seconds. The script then fades out, deletes effect 0, restores
 * the music and calls EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Manticore21 : BattleEventScriptBase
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

            // 待機
            _Manticore.PlayAction(9210);

            // The short pause lets action 9210 begin before the screen fades back in.
            yield return new WaitForSeconds(0.1f);

            yield return StartCoroutine(WaitFadeIn());

            yield return new WaitForSeconds(1.5f);

            // Action 9211 replaces 9210 on a timer, not when 9210 ends, so shortening the 1.5
            // second wait cuts 9210 short.
            _Manticore.PlayAction(9211);

            yield return new WaitForSeconds(2.0f);

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            EventDone();
        }
    }
}
