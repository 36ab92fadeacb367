/*
 * Plays a battle cutscene that hides every enemy and spawns mob 200110000, turned 90 degrees on
 * action 0, with effect 0 looping and the music lowered to 0.7. The event camera and camera path 0
 * start after the fade-in, and effect 1 appears at two positions at once. The mob then plays
 * action 9110 to its end, switches to action 9111 for a fixed 2 seconds, and the script fades out
 * and cleans up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Monkey11 : BattleEventScriptBase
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

        VanishAllEnemy();

        {
            EventCharacterController _Monkey = null;
            yield return StartCoroutine(MakeEventMob(200110000, (obj) => { 
                _Monkey = obj; }));
            _Monkey.transform.localRotation = Quaternion.Euler(0,90,0);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));
            _Monkey.PlayAction(0);

            CameraUtil.SwitchEventCamera(true);

            CameraPathController ctrl = SetupCamera(0);
            yield return StartCoroutine(WaitFadeIn());
            ctrl.Play();

            // エフェクト再生/////////////////////////////////////////////////
            StartCoroutine(PlayEffect(1, new Vector3(2.0f, 2.5f, -2.0f), true, null));
            StartCoroutine(PlayEffect(1, new Vector3(-2.0f, 2.3f, -1.5f), true, null));

            // The script moves on only when action 9110 has finished; action 9111 then runs on a
            // timer, not to its end.
            yield return StartCoroutine(_Monkey.PlayAndWaitAction(9110));

            _Monkey.PlayAction(9111);
            yield return new WaitForSeconds(2.0f);

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            EventDone();
        }
    }
}
