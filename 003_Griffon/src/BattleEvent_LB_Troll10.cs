/*
 * Plays a battle cutscene filmed by a MayaCameraController looked up among this object's children
 * in Start. After the fade-out, all enemies are hidden and mob 408410011 is spawned at the origin
 * into the variable _FireDragon, with effect 0 looping. The regular camera is deactivated while
 * the Maya camera plays and the mob runs action 9200. Effect 1 fires 2 seconds after the fade-in.
 * When the action ends, the script fades out, removes effect 0, restores the music, stops the Maya
 * camera and releases the event camera before EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_LB_Troll10 : BattleEventScriptBase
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

        {
            EventCharacterController _FireDragon = null;
            yield return StartCoroutine(MakeEventMob(408410011, (obj) => { 
                _FireDragon = obj; }));

            _FireDragon.transform.localPosition = new Vector3(0,0,0);
            _FireDragon.transform.localRotation = Quaternion.Euler(1,1,1);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));

            m_mayaCameraController.Setup(false);
            CameraUtil.Deactivate();

            m_mayaCameraController.Play();

            _FireDragon.PlayAction(9200);

            yield return new WaitForSeconds(0.1f);

            yield return StartCoroutine(WaitFadeIn());

            yield return new WaitForSeconds(2.0f);

            // This effect is not awaited and its handle is not stored, so only effect 0 is deleted
            // later.
            StartCoroutine(PlayEffect(1, null));

            yield return StartCoroutine(_FireDragon.WaitAction());

            yield return StartCoroutine(WaitFadeOut());

            DeleteEffect(effecr);

            // BGM再生音量を徐々に戻す
            yield return StartCoroutine(FadeReturnBGMVolume());

            // The Maya camera is stopped only after the music has been restored and the screen is
            // dark, so the switch back to the event camera stays hidden.
            m_mayaCameraController.Stop();

            CameraUtil.SwitchEventCamera(false);

            EventDone();
        }
    }
}
