/*
 * Plays a battle cutscene that hides every enemy and spawns mob 208330000 at (-1, 0, 0), with
 * effect 0 looping and the music lowered to 0.7. The event camera and camera path 0 start while
 * the screen is dark. Timing after that is fixed: 0.1 seconds, the fade-in, 5.5 seconds, then
 * action 9111 held for 2 seconds. The script then fades out, deletes effect 0, restores the music
 * and calls EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_OakKing11 : BattleEventScriptBase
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

        EventCharacterController _OakKing = null;
        yield return StartCoroutine(MakeEventMob(208330000, (obj) => { 
            _OakKing = obj; }));
        _OakKing.transform.localPosition = new Vector3(-1.0f,0.0f,0);

        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
            effecr = obj; }));

        CameraUtil.SwitchEventCamera(true);
        CameraPathController ctrl = SetupCamera(0);
        ctrl.Play();
        
        _OakKing.PlayAndWaitAction(9110);

        //プレイヤー全体攻撃はよけられず//////////////////////////
        //fadein
        yield return new WaitForSeconds(0.1f);

        yield return StartCoroutine(WaitFadeIn());

        // The switch to action 9111 comes 5.5 seconds after the fade-in, regardless of whether the
        // camera path has ended.
        yield return new WaitForSeconds(5.5f);

        //ガード？でもでめり込む
        _OakKing.PlayAction(9111);
        
        // These 2 seconds are the only time action 9111 gets on screen before the fade-out.
        yield return new WaitForSeconds(2.0f);

        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);

        // BGM再生音量を徐々に戻す
        yield return StartCoroutine(FadeReturnBGMVolume());

        EventDone();
    }
}
