/*
 * Plays a short battle cutscene filmed by a MayaCameraController from this object's children,
 * found in Start. All enemies and destruction objects are hidden before mob 408410011 is spawned
 * at the origin and effect 0 starts. The regular camera is deactivated, the Maya camera plays, and
 * the mob runs action 9210. Unlike a fixed timer, the length of the scene comes from that action
 * alone: the script waits for it right after the fade-in. It then fades out, removes effect 0,
 * restores the music, stops the Maya camera and releases the event camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_LB_Troll11 : BattleEventScriptBase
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
            EventCharacterController _Troll = null;
            yield return StartCoroutine(MakeEventMob(408410011, (obj) => { 
                _Troll = obj; }));
            _Troll.transform.localPosition = new Vector3(0,0,0);
            _Troll.transform.localRotation = Quaternion.Euler(1,1,1);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));

            m_mayaCameraController.Setup(false);
            CameraUtil.Deactivate();

            m_mayaCameraController.Play();

            _Troll.PlayAction(9210);

            // The 0.1 second pause lets action 9210 and the Maya camera start before the screen
            // fades back in.
            yield return new WaitForSeconds(0.1f);

            yield return StartCoroutine(WaitFadeIn());
            // Nothing else is scheduled here, so the visible part of the scene lasts as long as
            // action 9210 runs.
            yield return StartCoroutine(_Troll.WaitAction());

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
