/*
 * Drives a cutscene with the player and two event mobs, advanced step by step from outside.
 * UpdateStep stores the requested step and raises isPlayingStep. The loop in PlayBattleEvent runs
 * that step's case once and clears the flag unless a newer step came in; IsStepPlaying reports the
 * flag. Step 4 ends the loop, fades out and calls EventDone; higher steps fall to the default case
 * and never end it.
 */
using System.Collections;
using UnityEngine;
using Game.Manager;
using Game.Action;

/// <summary>
/// ギンカージ作成イベント演出　選択後
/// </summary>
public class Event_Ginkage01 : BattleEventScriptBase
{
    /// <summary>
    /// Requested step; starting at 0 makes the loop run case 0 as soon as the fade-in ends, with no
    /// UpdateStep call needed.
    /// </summary>
    private int eventStep = 0;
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
        Player.transform.localPosition = new Vector3(1f, 0f, 0.7f);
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
        SoundManager.LoopSE(1310140, 0.6f, 1f, false, CreateLinkObject("se"), (field_se) =>
        {
            if (field_se != null)
            {
                field_se.UpdateDeleteTime(1, 0, 0);
            }
        });

        yield return StartCoroutine(WaitFadeIn());

        // Last handled step; -1 differs from the initial eventStep of 0, so the first pass runs
        // case 0.
        int step = -1;
        bool isFinish = false;
        while (!isFinish)
        {
            if (step != eventStep)
            {
                // Copied because UpdateStep can change eventStep during a case's waits. If
                // UpdateStep(3) arrives during case 1's 5 s wait, step becomes 1, isPlayingStep
                // stays true and case 3 runs on the next pass.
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
                        
                        yield return new WaitForSeconds(5f);
                        Ginkage.PlayAction(140);
                        Wolf.PlayAction(0);
                        break;
                    case 2:
                        break;
                    case 3:
                        Wolf.PlayAction(2040);
                        yield return new WaitForSeconds(3f);
                        break;
                    case 4:
                        isFinish = true;
                        break;
                    default:
                        break;
                }

                step = playingStep;
                // If several steps arrive during one wait, only the last one runs. A repeat
                // UpdateStep with the step just handled leaves the flag true until a different
                // step is handled.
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
