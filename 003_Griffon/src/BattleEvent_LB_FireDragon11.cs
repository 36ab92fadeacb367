/*
 * Plays a longer battle cutscene filmed by a MayaCameraController taken from this object's
 * children in Start. All enemies and destruction objects are hidden, then three actors are spawned
 * one after another: mob 200210000, an event copy of the local player, and mob 500030300. Both
 * mobs start action 9210 while the Maya camera plays. The player's actions are triggered on a
 * fixed timer after the fade-in. The script then waits for the dragon's action and tears down in
 * the same order as the other Maya-camera events: fade out, delete effect 0, restore the music,
 * stop the Maya camera, release the event camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_LB_FireDragon11 : BattleEventScriptBase
{
    // ================================================================================

    private MayaCameraController m_mayaCameraController;

    // ================================================================================

    void Start()
    {
        m_mayaCameraController = gameObject.GetComponentInChildren<MayaCameraController>();

        StartCoroutine(PlayBattleEvent());
    }

    // ================================================================================

    IEnumerator PlayBattleEvent()
    {
        // フェードアウト待ち
        yield return StartCoroutine(WaitFadeOut());

        VanishAllEnemy();

        VanishAllDestructionObject();
        {
            EventCharacterController _FireDragon = null;
            yield return StartCoroutine(MakeEventMob(200210000, (obj) => { 
                _FireDragon = obj; }));
            _FireDragon.transform.localPosition = new Vector3(0,0,0);
            _FireDragon.transform.localRotation = Quaternion.Euler(1,1,1);
            EventCharacterController _Player = null;
            // MakeEventPlayer builds an event copy of the party member returned by GetSelf. The
            // copy is placed at (-2, 0, 2.8), turned 176 degrees around the vertical axis, and
            // starts on action 81.
            yield return StartCoroutine(MakeEventPlayer(Game.Action.ActionPartyManager.GetInstance().GetSelf(), (obj) =>{
                _Player = obj;
            }));
            _Player.transform.localPosition = new Vector3(-2,0,2.8f);
            _Player.transform.localRotation = Quaternion.Euler(0,176,0);
            _Player.transform.localScale = new Vector3(1,1,1);
            _Player.PlayAction(81);

            EventCharacterController _Wolf = null;
            yield return StartCoroutine(MakeEventMob(500030300, (obj) => { 
                _Wolf = obj; }));
            _Wolf.transform.localPosition = new Vector3(0,0,0);
            _Wolf.transform.localRotation = Quaternion.Euler(0,0,0);
            _Wolf.transform.localScale = new Vector3(1,1,1);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));

            m_mayaCameraController.Setup(false);
            CameraUtil.Deactivate();

            m_mayaCameraController.Play();

            // Each 0.1 second wait separates the dragon's, the wolf's and the fade-in's start, so
            // the wolf begins 0.1 seconds after the dragon.
            _FireDragon.PlayAction(9210);
            yield return new WaitForSeconds(0.1f);

            _Wolf.PlayAction(9210);
            yield return new WaitForSeconds(0.1f);

            yield return StartCoroutine(WaitFadeIn());

            // Timeline after the fade-in: 10.6 seconds of waiting, then actions 73, 70 and 71 each
            // 0.1 seconds apart, then 1 second. The player's last action therefore starts about
            // 10.8 seconds in.
            yield return new WaitForSeconds(10.6f);

            _Player.PlayAction(73);
            yield return new WaitForSeconds(0.1f);
            _Player.PlayAction(70);
            yield return new WaitForSeconds(0.1f);
            _Player.PlayAction(71);
            yield return new WaitForSeconds(1)                       ;
            // The end of the event is tied only to the dragon's action; the wolf's and the
            // player's actions are not waited on.
            yield return StartCoroutine(_FireDragon.WaitAction());

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            m_mayaCameraController.Stop();

            CameraUtil.SwitchEventCamera(false);

            EventDone();
        }
    }
}
