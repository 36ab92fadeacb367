/*
 * Plays a cutscene with the player and two event mobs in steps requested from outside through
 * UpdateStep, which sets eventStep and raises isPlayingStep. The loop in PlayBattleEvent runs the
 * newest step's case once and clears the flag when no newer step came in. Step 1 walks both mobs
 * along camera paths for 5 s, and step 2 ends the loop, fades out and calls EventDone.
 */
using System.Collections;
using UnityEngine;
using Game.Manager;
using Game.Action;

/// <summary>
/// ギンカージ作成イベント演出　戦闘準備
/// </summary>
public class Event_Ginkage02 : BattleEventScriptBase
{
    private int eventStep = 0;
    /// <summary>
    /// Raised by UpdateStep and cleared by the loop only after the requested case has run, so
    /// during case 1 it stays true through the 5 s wait.
    /// </summary>
    private bool isPlayingStep = false;

    void Start()
    {
        StartCoroutine(PlayBattleEvent());
    }

    private IEnumerator PlayBattleEvent()
    {
        yield return StartCoroutine(WaitFadeOut());
        VanishAllEnemy();

        // プレイヤー作成
        EventCharacterController Player = null;
        yield return StartCoroutine(MakeEventPlayer(ManagerBase<ActionPartyManager>.GetInstance().GetSelf(), (obj) => { Player = obj; }));
        Player.transform.localPosition = new Vector3(1f, 0f, 0.8f);
        Player.transform.localRotation = Quaternion.Euler(0f, -67f, 0f);
        Player.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        Player.PlayAction(9);

        // ギンカージ作成
        EventCharacterController Ginkage = null;
        yield return StartCoroutine(MakeEventMob(290020000, (obj) => { Ginkage = obj; }));
        Ginkage.transform.localPosition = new Vector3(-20f, 0f, 1f);
        Ginkage.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        Ginkage.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);

        // ギンカージ王の左腕作成
        EventCharacterController Wolf = null;
        yield return StartCoroutine(MakeEventMob(200030001, (obj) => { Wolf = obj; }));
        Wolf.transform.localPosition = new Vector3(-18f, 0f, 0f);
        Wolf.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        Wolf.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);

        // カメラ
        CameraUtil.SwitchEventCamera(true);
        CameraPathController Camera0 = SetupCamera(0, null);

        // ＳＥ
        SoundManager.StopBGM(true);
        // The handle given to the callback may be null, so UpdateDeleteTime is only called when
        // one is given.
        SoundManager.LoopSE(1320080, 0.6f, 1f, false, CreateLinkObject("se"), (field_se) =>
        {
            if (field_se != null)
            {
                field_se.UpdateDeleteTime(1, 0, 0);
            }
        });
        yield return StartCoroutine(WaitFadeIn());

        // -1 never equals the initial eventStep of 0, so case 0 runs right after the fade-in.
        int step = -1;
        bool isFinish = false;
        while (!isFinish)
        {
            if (step != eventStep)
            {
                int playingStep = eventStep;
                switch (playingStep)
                {
                    case 0:
                        Camera0.Play();
                        break;
                    case 1:
                        Ginkage.PlayAction(141);
                        Ginkage.CameraPathMove(InstantiateCameraPath(2), gameObject.transform);
                        Ginkage.MoveStart();
                        Wolf.PlayAction(10);
                        Wolf.CameraPathMove(InstantiateCameraPath(1), gameObject.transform);
                        Wolf.MoveStart();

                        // The loop is suspended here, so any UpdateStep during these 5 s is acted
                        // on only after both mobs' actions have been switched.
                        yield return new WaitForSeconds(5f);
                        Ginkage.PlayAction(140);
                        Wolf.PlayAction(0);
                        break;
                    case 2:
                        isFinish = true;
                        break;
                    default:
                        break;
                }

                step = playingStep;
                // Stays true when eventStep moved on during the case. For example, UpdateStep(2)
                // during case 1 leaves step 1 != 2, so case 2 runs next. Steps above 2 hit the
                // default case and never end the loop.
                isPlayingStep = (step != eventStep);
            }
            else
            {
                yield return null;
            }
        }

        yield return StartCoroutine(WaitFadeOut());

        EventDone();
    }

    public override void UpdateStep(int step)
    {
        isPlayingStep = true;
        eventStep = step;
    }

    public override bool IsStepPlaying()
    {
        return isPlayingStep;
    }
}
