/*
 * Plays a cutscene in steps requested from outside, with the player, an event mob already in
 * action 140 and a second mob beside it. UpdateStep sets eventStep and isPlayingStep, the loop in
 * PlayBattleEvent runs the newest step's case once, and IsStepPlaying reports whether that case is
 * still running. Steps move the player along a path, play single mob actions and at step 9 send
 * both mobs along camera paths. Step 11 ends the loop, fades out and calls EventDone.
 */
using System.Collections;
using UnityEngine;
using Game.Manager;
using Game.Action;

/// <summary>
/// ギンカージ作成イベント演出　投入
/// </summary>
public class Event_Ginkage03 : BattleEventScriptBase
{
    /// <summary>
    /// Requested step; 0 at start, so case 0 runs as soon as the fade-in ends.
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
        Player.transform.localPosition = new Vector3(8f, 0f, 0.8f);
        Player.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
        Player.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);

        // ギンカージ作成
        EventCharacterController Ginkage = null;
        yield return StartCoroutine(MakeEventMob(290020000, (obj) => { Ginkage = obj; }));
        Ginkage.transform.localPosition = new Vector3(-4f, 0f, 1f);
        Ginkage.transform.localRotation = Quaternion.Euler(0f, 75f, 0f);
        Ginkage.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        Ginkage.PlayAction(140);

        // ギンカージ王の左腕作成
        EventCharacterController Wolf = null;
        yield return StartCoroutine(MakeEventMob(200030001, (obj) => { Wolf = obj; }));
        Wolf.transform.localPosition = new Vector3(-4f, 0f, -1.5f);
        Wolf.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
        Wolf.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        Wolf.PlayAction(0);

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

        // -1 differs from the initial eventStep of 0, which makes the first pass run case 0.
        int step = -1;
        bool isFinish = false;
        while (!isFinish)
        {
            if (step != eventStep)
            {
                // Copied so the case runs against a fixed value even if UpdateStep changes
                // eventStep during a wait inside it.
                int playingStep = eventStep;
                switch (playingStep)
                {
                    case 0:
                        Camera0.Play();
                        break;
                    case 1:
                        Player.PlayAction(19);
                        Player.CameraPathMove(InstantiateCameraPath(3), gameObject.transform);
                        Player.MoveStart();
                        yield return new WaitForSeconds(5f);
                        Player.PlayAction(9);
                        break;
                    case 2:
                        Player.PlayAction(0);
                        break;
                    case 3:
                        // Yielding PlayAndWaitAction keeps isPlayingStep true until action 142
                        // ends; only then is action 0 set.
                        yield return StartCoroutine(Ginkage.PlayAndWaitAction(142));
                        Ginkage.PlayAction(0);
                        break;
                    case 4:
                        break;
                    case 5:
                        Wolf.PlayAction(2040);
                        yield return new WaitForSeconds(3f);
                        Wolf.PlayAction(0);
                        break;
                    case 6:
                        break;
                    case 7:
                        yield return StartCoroutine(Ginkage.PlayAndWaitAction(143));
                        Ginkage.PlayAction(140);
                        break;
                    case 8:
                        break;
                    case 9:
                        Ginkage.PlayAction(141);
                        Ginkage.CameraPathMove(InstantiateCameraPath(2), gameObject.transform);
                        Ginkage.MoveStart();
                        Wolf.PlayAction(10);
                        Wolf.CameraPathMove(InstantiateCameraPath(1), gameObject.transform);
                        Wolf.MoveStart();
                        // This case does not wait, so isPlayingStep clears right after MoveStart
                        // is called for both mobs.
                        break;
                    case 10:
                        break;
                    case 11:
                        isFinish = true;
                        break;
                }

                // There is no default case: values outside 0 to 11 match nothing and are only
                // recorded as handled, and only 11 ends the loop. If UpdateStep runs during a
                // wait, for example 6 during case 5's 3 s, step becomes 5, the flag stays true and
                // case 6 runs next.
                step = playingStep;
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
