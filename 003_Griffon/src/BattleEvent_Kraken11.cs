/*
 * Plays a scripted cutscene in the middle of a battle. After the screen fades out and the music
 * drops to 0.7, every enemy is hidden and an event copy of mob 203070000 is spawned, posed and
 * marked as broken on thirteen parts. A looping effect, a camera path and action 9110 then run
 * together. The script waits for both the action and the camera path before it starts action 9111.
 * Cleanup runs in order: fade out, delete the first effect, restore the music, then EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_Kraken11 : BattleEventScriptBase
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
            EventCharacterController _Kraken = null;
            // MakeEventMob hands the spawned controller back through the callback. The transform
            // is only touched after the yield, so the code relies on _Kraken having been set by
            // then.
            yield return StartCoroutine(MakeEventMob(203070000, (obj) => { 
                _Kraken = obj; }));
            _Kraken.transform.localRotation = Quaternion.Euler(0, 45, 0);
            _Kraken.transform.localPosition = new Vector3(0,0,3);
            CharacterPartBreaker partsbreaker = _Kraken.GetComponent<CharacterPartBreaker>();
            // Indexes 0 to 12 are all set to true, so the mob appears with every listed part
            // already broken. If the component is missing, only an error is logged and the event
            // carries on with the mob unbroken.
            if(partsbreaker != null){            // 破壊ブレイカー取得
                partsbreaker.SetBreakStatus(0,true);     // 脚
                partsbreaker.SetBreakStatus(1,true);     // 脚
                partsbreaker.SetBreakStatus(2,true);     // 脚
                partsbreaker.SetBreakStatus(3,true);     // 脚
                partsbreaker.SetBreakStatus(4,true);     // 脚
                partsbreaker.SetBreakStatus(5,true);     // 脚
                partsbreaker.SetBreakStatus(6,true);  // 角
                partsbreaker.SetBreakStatus(7,true);  // 首
                partsbreaker.SetBreakStatus(8,true);  // 首
                partsbreaker.SetBreakStatus(9,true);  // 首
                partsbreaker.SetBreakStatus(10,true); // 頭
                partsbreaker.SetBreakStatus(11,true); // 口
                partsbreaker.SetBreakStatus(12,true); // 口
            }else{
                Logger.Error("BattleEvent : CharacterPartBreaker not found");
            }

            EffectController effecr = null;
	        // The effect 0 handle is kept in effecr so that it can be removed after the final
	        // fade-out.
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));
            _Kraken.PlayAction(0);

            CameraUtil.SwitchEventCamera(true);

            CameraPathController ctrl = SetupCamera(0);
            yield return StartCoroutine(WaitFadeIn());
            ctrl.Play();
            _Kraken.PlayAction(9110);
            
            // The fixed three seconds after the fade-in time effect 1, placed with the Vector3
            // (0.5, 0.5, 0), against the running action and camera move.
            yield return new WaitForSeconds(3.0f);

            yield return StartCoroutine(PlayEffect(1, new Vector3(0.5f,0.5f,0),true, null));

            // Both waits must finish, first the action and then the camera path, before action
            // 9111 starts. A longer camera path therefore delays it.
            yield return StartCoroutine(_Kraken.WaitAction());
            yield return StartCoroutine(ctrl.WaitMoveEnd());

            _Kraken.PlayAction(9111);
            
            yield return new WaitForSeconds(2.0f);

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            EventDone();
        }
    }
}
