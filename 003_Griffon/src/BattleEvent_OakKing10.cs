/*
 * Plays a group battle cutscene without hiding the current enemies. After the music is lowered to
 * 0.7, eight event mobs are spawned one at a time, each waiting for the previous spawn to finish:
 * mob 208330000, five goblins from ids 251020000 and 251020001, and two copies of 208120001. Every
 * mob is put on action 0 after the fade-in, then camera path 0 plays. Once the camera path ends,
 * effect 1 fires and the first mob performs action 1100 to its end before returning to action 0.
 * The script then fades out, deletes effect 0, restores the music and calls EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_OakKing10 : BattleEventScriptBase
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

        EventCharacterController _OakKing = null;
        yield return StartCoroutine(MakeEventMob(208330000, (obj) => { 
            _OakKing = obj; }));
        // Only _ButcherB is given a rotation; every other mob keeps whatever rotation MakeEventMob
        // gave it.
        _OakKing.transform.localPosition = new Vector3(-1.0f,0,-7.0f);

        // Goblins LA and LB share id 251020000, and RA, RB and RC share 251020001. They stand
        // between z = -5.5 and -8 around the leader at (-1, 0, -7).
        EventCharacterController _GoblinLA = null;
        yield return StartCoroutine(MakeEventMob(251020000, (obj) => { 
            _GoblinLA = obj; }));
        _GoblinLA.transform.localPosition = new Vector3(0.5f,0,-5.5f);
        EventCharacterController _GoblinLB = null;
        yield return StartCoroutine(MakeEventMob(251020000, (obj) => { 
            _GoblinLB = obj; }));
        _GoblinLB.transform.localPosition = new Vector3(-2.5f,0,-8);
        EventCharacterController _GoblinRA = null;
        yield return StartCoroutine(MakeEventMob(251020001, (obj) => { 
            _GoblinRA = obj; }));
        _GoblinRA.transform.localPosition = new Vector3(-1.0f,0 ,-6);
        EventCharacterController _GoblinRB = null;
        yield return StartCoroutine(MakeEventMob(251020001, (obj) => { 
            _GoblinRB = obj; }));
        _GoblinRB.transform.localPosition = new Vector3(-2.5f,0 ,-5.5f);
        EventCharacterController _GoblinRC = null;
        yield return StartCoroutine(MakeEventMob(251020001, (obj) => { 
            _GoblinRC = obj; }));
        _GoblinRC.transform.localPosition = new Vector3(0.45f,0,-8);
        EventCharacterController _ButcherA = null;
        yield return StartCoroutine(MakeEventMob(208120001, (obj) => { 
            _ButcherA = obj; } ));
        _ButcherA.transform.localPosition = new Vector3(5,0,-4.5f);
        EventCharacterController _ButcherB = null;
        yield return StartCoroutine(MakeEventMob(208120001, (obj) => { 
            _ButcherB = obj; }));
        // The two 208120001 copies flank the group at x = 5 and x = -6. The left one is turned 75
        // degrees.
        _ButcherB.transform.localPosition = new Vector3(-6,0,-4.5f);
        _ButcherB.transform.localRotation = Quaternion.Euler(0,75,0);

        // The event camera is switched on and the path is set up before effect 0 starts, while the
        // screen is still dark.
        CameraUtil.SwitchEventCamera(true);

        CameraPathController ctrl = SetupCamera(0);

        EffectController effecr = null;
        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
            effecr = obj; }));

        yield return StartCoroutine(WaitFadeIn());

        // All eight idle actions are started in the same frame, only after the fade-in has
        // finished.
        _OakKing.PlayAction(0);
        _GoblinLA.PlayAction(0);
        _GoblinLB.PlayAction(0);
        _GoblinRA.PlayAction(0);
        _GoblinRB.PlayAction(0);
        _GoblinRC.PlayAction(0);
        _ButcherA.PlayAction(0);
        _ButcherB.PlayAction(0);

        ctrl.Play();
        
        yield return StartCoroutine(ctrl.WaitMoveEnd());

        //エフェクト/////////////////////////////////////////////////////////
        StartCoroutine(PlayEffect(1, null));

        // After action 1100 ends, action 0 is started again so the leader stays in its idle pose
        // through the fade-out.
        yield return StartCoroutine(_OakKing.PlayAndWaitAction(1100));
        _OakKing.PlayAction(0);

        yield return StartCoroutine(WaitFadeOut());

        DeleteEffect(effecr);

        // BGM再生音量を徐々に戻す
        yield return StartCoroutine(FadeReturnBGMVolume());

        EventDone();
    }
}
