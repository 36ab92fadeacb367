/*
 * Plays a cutscene with the player and one event mob in steps requested from outside. UpdateStep
 * stores the step in eventStep and raises isPlayingStep, the loop in PlayBattleEvent runs the
 * newest step's case once, and IsStepPlaying reports the flag. Step 0 starts the camera, and step
 * 2 plays one mob action to its end before switching to action 140. Step 4 ends the loop, fades
 * out and calls EventDone.
 */
using System.Collections;
using UnityEngine;
using Game.Manager;
using Game.Action;

/// <summary>
/// ギンカージ作成イベント演出　解体
/// </summary>
public class Event_Ginkage04 : BattleEventScriptBase
{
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
        Player.transform.localRotation = Quaternion.Euler(0f, -85f, 0f);
        Player.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        Player.PlayAction(0);

        // ギンカージ作成
        EventCharacterController Ginkage = null;
        yield return StartCoroutine(MakeEventMob(290020000, (obj) => { Ginkage = obj; }));
        Ginkage.transform.localPosition = new Vector3(-3.5f, 0f, 0.7f);
        Ginkage.transform.localRotation = Quaternion.Euler(0f, 65f, 0f);
        Ginkage.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        Ginkage.PlayAction(145);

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

        // -1 differs from the initial eventStep of 0, so case 0 runs right after the fade-in.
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
                        break;
                    case 2:
                        // The loop is suspended until action 144 ends, so isPlayingStep stays true
                        // that whole time and newer steps wait.
                        yield return StartCoroutine(Ginkage.PlayAndWaitAction(144));
                        Ginkage.PlayAction(140);
                        break;
                    case 3:
                        break;
                    case 4:
                        isFinish = true;
                        break;
                    default:
                        break;
                }

                step = playingStep;
                // False only when no newer step arrived during the case; steps above 4 fall to the
                // default case, so the loop ends only on step 4.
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
