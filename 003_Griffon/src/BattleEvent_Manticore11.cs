/*
 * Plays a battle cutscene that hides every enemy and spawns mob 200130000, turned 90 degrees, with
 * effect 0 looping. The camera path and action 9110 start while the screen is still dark. The
 * length of the scene is fixed rather than tied to the action: 0.1 seconds, the fade-in, then 5
 * seconds. After that the script fades out, deletes effect 0, restores the music lowered at the
 * start, and calls EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Manticore11 : BattleEventScriptBase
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
            EventCharacterController _Manticore = null;
            yield return StartCoroutine(MakeEventMob(200130000, (obj) => { 
                _Manticore = obj; }));
            _Manticore.transform.localRotation = Quaternion.Euler(0,90,0);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));

            CameraUtil.SwitchEventCamera(true);

            CameraPathController ctrl = SetupCamera(0);
            // The camera path is started before the fade-in, so it is already moving when the
            // picture appears.
            ctrl.Play();

            // 待機
            _Manticore.PlayAction(9110);

            yield return new WaitForSeconds(0.1f);

            yield return StartCoroutine(WaitFadeIn());

            // The fade-out comes after these 5 seconds whether or not action 9110 or the camera
            // path has finished.
            yield return new WaitForSeconds(5.0f);

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            EventDone();
        }
    }
}
