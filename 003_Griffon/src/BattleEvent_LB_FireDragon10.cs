/*
 * Plays a battle cutscene that is filmed by a MayaCameraController found under this object in
 * Start, before the coroutine begins. After the fade-out, all enemies are hidden, mob 200210000 is
 * spawned at the origin and effect 0 starts. The regular camera is deactivated while the Maya
 * camera plays and the mob runs action 9200. Once the action ends, the script fades out, removes
 * effect 0, restores the music, stops the Maya camera and leaves the event camera before
 * EventDone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleEvent_LB_FireDragon10 : BattleEventScriptBase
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
            yield return StartCoroutine(MakeEventMob(200210000, (obj) => { 
                _FireDragon = obj; }));

            _FireDragon.transform.localPosition = new Vector3(0,0,0);
            _FireDragon.transform.localRotation = Quaternion.Euler(1,1,1);

            EffectController effecr = null;
	        yield return StartCoroutine(PlayEffect(0, true, (obj) => { 
                effecr = obj; }));

            // Setup runs before CameraUtil.Deactivate and Play, so the Maya camera is prepared
            // before the regular camera is turned off.
            m_mayaCameraController.Setup(false);
            CameraUtil.Deactivate();

            m_mayaCameraController.Play();

            _FireDragon.PlayAction(9200);

            yield return new WaitForSeconds(0.1f);

            yield return StartCoroutine(WaitFadeIn());

            yield return new WaitForSeconds(3.3f);

            // Effect 1 starts 3.3 seconds after the fade-in and runs without being awaited. Its
            // handle is not kept, so DeleteEffect below does not touch it.
            StartCoroutine(PlayEffect(1, null));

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
