/*
 * Runs the end-of-round presentation for a PvP match as one coroutine chain started from Start.
 * PvPRoundEnd reads PvPRoundResultModel.Myself and picks a branch by result type (time-up, core
 * break, surrender or any other). Each branch removes the battle UI, plays a win or lose effect
 * and fades out. It then shows the accolade camera scene and the round result window, which waits
 * either for the next-round countdown or for a touch or the exit timer. Finally it requests the
 * match result, finishes the battle scene or hands the camera back, and destroys its own
 * GameObject. resultCameraDataPath, roundResultUI, accoladeCameraPath and the two flags are shared
 * by these coroutines, so their order matters.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Solleren.Griffon.Network;
using Game.Manager;
using Game.NewResources;
using Griffon.mission_protocol;
using Griffon.Models;
using GriffonData;
using Griffon.ObjectState;
using GooglePlayGamesService;

/// <summary>
/// PvP結果演出.
/// 結果カメラワークの再生と各演出などをまとめている.
/// </summary>
public class PvPRoundResultController : MonoBehaviour
{
    // Result effect id
    [SerializeField] int timeUpEffectID = 0;
    /// <summary>
    /// Each id is passed to the effect root's end-effect player: surrender for
    /// RESULTTYPE_SURRENDER, and win or lose as chosen in PvPPlayWinOrLoseEffect by comparing team
    /// ids.
    /// </summary>
    [SerializeField] int surrenderEffectID = 0;
    [SerializeField] int winEffectID = 0;
    [SerializeField] int loseEffectID = 0;

    // Result camera
    string resultCameraDataPath = string.Empty;
    
    // Effect root Component
    EffectRootController effectRoot = null;
    
    // Whether to push to skip
    bool isRequestSkip = false; 
    // Whether forced end results
    bool isForceQuitResult = false;

    // Time limit of the result screen
    [SerializeField] float EndResultTimeLimit = 150.0f;

    // Listener to all effects.
    EffectOwner effectOwner = new EffectOwner();
    
    // UI of rounding up
    UIBtlRoundAccolade roundAccoladeUI = null;
    
    // CamraPath of Rank
    GameObject accoladeCameraPath = null;
    
    // UI of result
    UIBtlPvPRoundResult roundResultUI = null;
    
    
    /// <summary>
    /// Registered with UIBtlResultTouch while the final result window is up; it only sets the flag
    /// that the waiting loop in ShowRoundResultUI polls.
    /// </summary>
    void OnTouchToSkip ()
    {
        this.isRequestSkip = true;
    }

    /// <summary>
    /// If the stage has no event path, resultCameraDataPath stays empty, and both the core-break
    /// camera and the accolade scene then skip themselves.
    /// </summary>
    void Start()
    {
        effectRoot = EffectRootController.FindEffectRoot();
        
        // Stage info is looked up by the stage manager's current stage model id.
        var stage = DatabaseAsset.GetInstance().GetMapInfo(Game.Manager.ManagerBase<Game.Stage.StageManager>.GetInstance().NowStageModelID);
        if (stage == null || string.IsNullOrEmpty(stage.eventPath) == true)
        {
            Logger.Error("PvPResult : field event folder path empty");
        }
        else
        {
            resultCameraDataPath = stage.eventPath;
        }

        StartCoroutine(PvPRoundEnd());
    }

    void OnDestroy()
    {
        // Releases effects created through effectOwner, such as the core-break effect loaded by
        // notification.
        effectOwner.Dispose();        
    }

    IEnumerator PvPRoundEnd()
    {
        BtlUIMain.OnPvPRoundEnd();
        //achievement -- win 1 Round
        if (PvPRoundResultModel.Myself.WinTeamID == BattleScene.GetInstance().MyTeamID)
        {
            // Unlocks the round-win achievement only when the winning team id equals the local
            // team id.
            GooglePlayGames.getInstance().UnlockAchievement("YOUR_ACHIEVEMENT_ID");
        }
        
        PvPRoundResultModel resultModell = PvPRoundResultModel.Myself;

        // 制限時間による終了の場合は、時間切れとして扱う
        if (resultModell.ResultType == enum_round_resulttype.RESULTTYPE_TIMEUP)
        {
            // On time-up, IsSvTimeover is set on the shared game-length timer before any
            // presentation starts.
            var time = BattleTime.LengthOfGame;
            time.IsSvTimeover = true;
        }

        // If a fade-out is still covering the screen, it fades back in first so the ending effects
        // can be seen.
        if (FadeManager.GetInstance().isPlayingFadeOut())
        {
            yield return StartCoroutine(FadeManager.FadeInAndWait());
        }

        // Waits one frame before choosing a branch.
        yield return null;

        // Play result events depending on the conditions of combat conditions
        if (resultModell.ResultType == enum_round_resulttype.RESULTTYPE_TIMEUP)
        {            
            yield return StartCoroutine(this.PvPRoundEndByTimeup());
        }
        else if (resultModell.ResultType == enum_round_resulttype.RESULTTYPE_COREBREAK)
        {
            yield return StartCoroutine(this.PvPRoundEndByCoreDefeat());
        }
        else if (resultModell.ResultType == enum_round_resulttype.RESULTTYPE_SURRENDER)
        {
            yield return StartCoroutine(this.PvPRoundEndBySurrender());
        }
        else
        {
            // Any other result type gets the same UI removal, win/lose effect and fade-out as
            // time-up, but with no leading end effect.
            BtlUIMain.GetInstance().DeleteBattleUI();
            yield return StartCoroutine(PvPPlayWinOrLoseEffect());
            yield return StartCoroutine(FadeManager.FadeOutAndWait());
        }
        
        // sTOP REC
        Griffon.Models.RecordVideoModel.Get().StopRecording();
        
        // Runs after every branch; each branch leaves the screen faded out, and the accolade scene
        // fades it back in.
        yield return StartCoroutine(ShowRoundResultUI(resultModell));

        // Delete BattleTutorialEventController
        BattleTutorialEventController.DeleteControl();

        // On the last round, request_match_result(0) is sent unless the exit countdown expired.
        // When forced, the accolade window is deleted and the battle scene is told the result
        // finished with the forced flag true.
        if (resultModell.IsNextRound == false)
        {
            if (isForceQuitResult == false)
            {
                NetworkManager.SenderCL((sender) =>
                {
                    sender.request_match_result(0);
                });
            }
            else
            {
                WindowManager.Delete(Window.WindowIndex.PvPRoundAccolade);
                BattleScene.GetInstance().OnResultFinish(true);
            }
        }
        else
        {
            // More rounds follow, so the event camera is only switched off.
            CameraUtil.SwitchEventCamera(false);
        }

        // Destroying the object ends the controller, and OnDestroy then disposes the owned
        // effects.
        GameObject.Destroy(this.gameObject);
    }

    IEnumerator PvPRoundEndByTimeup()
    {
        BtlUIMain.GetInstance().DeleteBattleUI();

        yield return StartCoroutine(effectRoot.CreateAndPlayEndEffect(timeUpEffectID));
        yield return StartCoroutine(PvPPlayWinOrLoseEffect());
        yield return StartCoroutine(FadeManager.FadeOutAndWait());
    }
    
   /// <summary>
   /// PvP用のコア撃破描画
   /// </summary>
   IEnumerator PvPRoundEndByCoreDefeat()
    {
        // With no event folder there is no camera path to load, so the whole core-break
        // presentation is skipped, including its fade-out.
        if (string.IsNullOrEmpty(resultCameraDataPath) == true)
        {
            yield break;
        }

        PvPRoundResultModel prrmodel = PvPRoundResultModel.Myself;
        // The broken core is taken to be the first core whose team is not the winning team; if
        // there is none, nothing plays.
        BattleData core = CharaManager.GetInstance().coreList.Find(obj => obj.TeamId != prrmodel.WinTeamID);
        if (core == null)
        {
            yield break;
        }

        CameraUtil.SwitchEventCamera(true);
        BtlUIMain.GetInstance().DeleteBattleUI();


        string prefabPath;
        // The mob id picks the camera path prefab: core_break_A for ids below 240030000,
        // core_break_B otherwise.
        if (core.MobID < 240030000)
        {
            prefabPath = resultCameraDataPath + "/core_break_A";
        }
        else
        {
            prefabPath = resultCameraDataPath + "/core_break_B";
        }

        GameObject campath = null;
        // The loader is an enumerator pumped one step per frame. Its callback instantiates the
        // prefab, so campath stays null if no prefab arrives.
        var waitLoading = ResourcesManager.GetInstance().LoadBattleEventCameraData(prefabPath, (prefab) =>
        {
            if (prefab != null)
            {
                campath = GameObject.Instantiate(prefab) as GameObject;
            }
        });
        while (waitLoading.MoveNext())
        {
            yield return null;  
        }
        
        if (campath != null)
        {
            // The path looks at the core's camera_target child if there is one, otherwise at the
            // core itself, and it moves the event camera.
            var bezier = campath.GetComponent<CameraPathBezier>();
            var anim = campath.GetComponent<CameraPathBezierAnimator>();
            var target = core.transform.Find("camera_target");
            bezier.target = (target != null) ? target : core.transform;
            anim.animationTarget = CameraUtil.FindEventCamera().EventCamera.transform;

            anim.Play();
            GameObject effect = null;

            // The effect arrives asynchronously. Its callback places it at the core's position and
            // rotation and keeps the reference so it can be destroyed after the fade.
            var notify = new EffectLoadNotification(effectOwner);
            notify.OnResultGameObject = (GameObject obj) =>
            {
                effect = obj;
                if (effect != null)
                {
                    effect.transform.position = core.transform.position;
                    effect.transform.rotation = core.transform.rotation;
                }
            };
            effectRoot.CreateEffect(80000221, true, notify);


                // The camera path runs for four seconds before the win/lose effect; in the
                // tutorial battle the ending drama then plays before the fade.
                yield return new WaitForSeconds(4.0f);

                yield return StartCoroutine(PvPPlayWinOrLoseEffect());
                if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.TUTORIAL_BATTLE)
                {
                    yield return StartCoroutine(BattleTutorialEventController.PlayAndWaitEndingDrama());
                }


            // The camera animation and the spawned objects are removed only after the fade-out
            // hides them.
            yield return StartCoroutine(FadeManager.FadeOutAndWait());

            // カメラ終了
            anim.Stop();

            GameObject.Destroy(campath);
            GameObject.Destroy(effect);
        }
        else
        {
            // With no camera path, the tutorial drama and the fade-out still run, so the screen
            // ends in the same faded state.
            if (GameMainObject.GetInstance().NowBattleMode == ROOM_TYPE.TUTORIAL_BATTLE)
            {
                yield return StartCoroutine(BattleTutorialEventController.PlayAndWaitEndingDrama());
            }

            yield return StartCoroutine(FadeManager.FadeOutAndWait());
        }

        // Restores the normal camera on both paths through the loaded-prefab check.
        CameraUtil.SwitchEventCamera(false);
    }
    
    /// <summary>
    /// PVP結果　降参条件
    /// </summary>
    IEnumerator PvPRoundEndBySurrender()
    {
        BtlUIMain.GetInstance().DeleteBattleUI();

        yield return StartCoroutine(effectRoot.CreateAndPlayEndEffect(surrenderEffectID));
        yield return StartCoroutine(PvPPlayWinOrLoseEffect());
        yield return StartCoroutine(FadeManager.FadeOutAndWait());
    }
    
    /// <summary>
    /// 終了時演出　勝ち負けのUI
    /// </summary>
    IEnumerator PvPPlayWinOrLoseEffect()
    {
        int playEffect = 0;

        // Only an exact match with the local team id counts as a win; any other WinTeamID takes
        // the lose effect and lose BGM.
        if (PvPRoundResultModel.Myself.WinTeamID == BattleScene.GetInstance().MyTeamID)
        {
            playEffect = winEffectID;
            SoundManager.CrossFadeBGM(Sound.BGM.PvpWin);
        }
        else
        {
            playEffect = loseEffectID;
            SoundManager.CrossFadeBGM(Sound.BGM.PvpLose);
        }

        yield return StartCoroutine(effectRoot.CreateAndPlayEndEffect(playEffect));
    }

    IEnumerator ShowRoundResultUI (PvPRoundResultModel model)
    {
        // Enemies are vanished and opposing players hidden before the accolade camera shows the
        // local team.
        CharaManager.GetInstance().VanishAllEnemy();

        VisibleEnemyPlayer (false);

        yield return StartCoroutine(PvPAccoladeStart());

        // The window is created asynchronously. The callback also clears the battle UI, fills the
        // window from the model and names "ResultCountdown" as its countdown model; setting
        // roundResultUI is what the loop below waits for.
        WindowManager.PerformedToCreateAndWindow<UIBtlPvPRoundResult>((window) => {
            BtlUIMain.GetInstance().DeleteBattleUI();

            window.SetupRoundResult(PvPRoundResultModel.Myself);
            window.Open();
            window.SetCountdownModelName("ResultCountdown");

            roundResultUI = window;
        }, Window.WindowIndex.PvPRoundResult);
        
        while (roundResultUI == null)
        {
            yield return null;
        }
        
        // Between rounds, the "ResultCountdown" model counts down to RoundStartTime. It is
        // refreshed once per second, the loop exits only when the remaining ticks read exactly
        // zero, and the model is then deleted.
        if (model.IsNextRound == true)
        {
            BattleTime coundown = Database.GetInstance().GetModel<BattleTime>("ResultCountdown");
            coundown.SetupEndTime(model.RoundStartTime);
            for (;;)
            {
                coundown.Refresh();
                yield return new WaitForSeconds(1);
                if (coundown.NowRemainingTime.Ticks == 0)
                {
                    break;
                }
            }
            coundown = null;                
            Database.GetInstance().DeleteModel("ResultCountdown");
        }
        else
        {
            // On the last round the exit countdown is started by name, so StopCoroutine with the
            // same string can end it.
            StartCoroutine ("UpdateResultEndCoundDown");

            WindowManager.Create(Window.WindowIndex.ResultTouch);

            // The skip callback is registered only after the touch window exists.
            while (WindowManager.GetWindow(Window.WindowIndex.ResultTouch) == null)
            {
                yield return null;
            }

            // Cleared here so a touch from earlier does not skip at once.
            isRequestSkip = false;

            UIBtlResultTouch.EnableResultSkip(OnTouchToSkip);

            // Leaves on a touch or when the result window closes; the exit countdown's expiry also
            // closes that window.
            while (isRequestSkip == false && roundResultUI.IsOpen() == true)
            {
                yield return null;
            }

            // Unregisters the same delegate that was registered, then stops the exit countdown
            // coroutine if it is still running.
            UIBtlResultTouch.DisableResultSkip(OnTouchToSkip);
            WindowManager.Delete(Window.WindowIndex.ResultTouch);

            StopCoroutine("UpdateResultEndCoundDown");
        }

        // Closing is awaited frame by frame before the windows are deleted.
        roundResultUI.Close();
        while (roundResultUI.IsOpen() == true)
        {
            yield return null;
        }
        
        WindowManager.Delete(Window.WindowIndex.PvPRoundResult);
        // The exit countdown window is deleted whether or not its timer expired.
        WindowManager.Delete(Window.WindowIndex.ResultExitCountDown);

        yield return StartCoroutine(PvPAccoladeEnd());
    }
    
    IEnumerator PvPAccoladeStart ()
    {
        // With no event folder, no accolade window is created and roundAccoladeUI stays null.
        if (string.IsNullOrEmpty(resultCameraDataPath) == true)
        {
            yield break;
        }
        
        // Create the UI of the rank.
        WindowManager.PerformedToCreateAndWindow<UIBtlRoundAccolade>((UIBtlRoundAccolade window) => {

            roundAccoladeUI = window;
            
        }, Window.WindowIndex.PvPRoundAccolade);

        while (roundAccoladeUI == null)
        {
            yield return null;
        }

        // Switch the event camera.
        CameraUtil.SwitchEventCamera(true);
        
        // Cleared before loading, so null afterwards means no prefab was loaded.
        accoladeCameraPath = null;

        // Load camera path.
        var loadWaiting = LoadCameraPath(resultCameraDataPath + "/PvP_result", (prefab) => { accoladeCameraPath = prefab; });
        while (loadWaiting.MoveNext())
        {
            yield return null;
        }

        // With a loaded path, the event camera is bound and held stopped while members are placed,
        // the UI opens and the fade-in finishes, and only then does the camera move.
        if (accoladeCameraPath != null)
        {
            var anim = SetupCameraPath(accoladeCameraPath, CameraUtil.FindEventCamera().EventCamera.transform, null);
            anim.Stop();

            AlignmentMember(accoladeCameraPath);

            roundAccoladeUI.Setup();
            roundAccoladeUI.Open();
            yield return StartCoroutine(FadeManager.FadeInAndWait());

            anim.Play();
        }

        // These steps run whether or not the camera path loaded: a three-second wait, the rank
        // rendition until IsRenditionDone, then two more seconds.
        yield return new WaitForSeconds(3.0f);

        roundAccoladeUI.StartRendition();

        while (roundAccoladeUI.IsRenditionDone == false)
        {
            yield return null;
        }

        yield return new WaitForSeconds(2.0f);
        
        
    }
    
    IEnumerator PvPAccoladeEnd()
    {
        // Removes the instance made by LoadCameraPath and clears the field.
        GameObject.Destroy(accoladeCameraPath);
        accoladeCameraPath = null;

        yield break;
    }


    // Align player opponent.
    void AlignmentMember(GameObject campath)
    {
        // The markers are StageEventControllers under the camera path, matched by m_eventNo.
        StageEventController[] list = campath.GetComponentsInChildren<StageEventController>();

        PvPRoundResultModel result = PvPRoundResultModel.Myself;
        // idx counts only members still in the battle, because a departed member's continue skips
        // the increment. For example, the second present member goes to the marker with m_eventNo
        // 102.
        int idx = 0;

        foreach (var member in result.TeamSelf.Member)
        {
            BattleData chara = CharaManager.GetInstance().GetCharacterData(member.ObjectID);
            if (chara == null)
            {
                Logger.Debug("member.ObjectID : leave this battle");
                continue;
            }
            
            // Each member is forced to IDLE, its bush number set to 0 and all conditions
            // deactivated before it is placed.
            ObjectStateController state = chara.GetComponent<ObjectStateController>();
            state.ForceChangeState(Griffon.ObjectState.OBJECT_STATE.IDLE);
            chara.privateFlag.SetBushNumber(0);
            chara.ConditionCtrl.DeactivateAll();

            // Only the first matching marker is used; with no match the character stays where it
            // is.
            foreach (var one in list)
            {
                if (idx + 101 == one.m_eventNo)
                {
                    chara.transform.position = one.transform.position;
                    chara.transform.rotation = one.transform.rotation;
                    break;
                }
            }

            idx ++;
        }
    }
    
    /// <summary>
    /// Must be driven to completion by the caller. OnComplete then receives the instantiated copy,
    /// or null if no prefab was loaded.
    /// </summary>
    IEnumerator LoadCameraPath(string path, Action<GameObject> OnComplete)
    {
        GameObject campathPrefab = null;
        var waitLoading = ResourcesManager.GetInstance().LoadBattleEventCameraData(path, (prefab) => {
            if (prefab != null)
            {
                campathPrefab = GameObject.Instantiate(prefab) as GameObject;
            }
        });
        while (waitLoading.MoveNext())
        {
            yield return null;
        }

        OnComplete(campathPrefab);
    }
    
    // Setup the camerapath.
    // Returns the camera path animator that can do animation automatically
    
    CameraPathBezierAnimator SetupCameraPath(GameObject cameraPathObject, Transform animationTarget, Transform gazeTarget)
    {
        // The gaze target goes to the root CameraPathBezier and to every one in the hierarchy;
        // GetComponentsInChildren includes the root itself.
        if (gazeTarget != null)
        {
            // Set the target to look at.
            CameraPathBezier bezier = cameraPathObject.GetComponent<CameraPathBezier>();
            if (bezier != null)
            {
                bezier.target = gazeTarget;
            }
            
            CameraPathBezier[] bezierList = cameraPathObject.GetComponentsInChildren<CameraPathBezier>();
            foreach (var one in bezierList)
            {
                one.target = gazeTarget;
            }
        }
        
        // The result is the last animator in search order with playOnStart set. It is null if
        // animationTarget is null or no animator has playOnStart.
        CameraPathBezierAnimator resultAnimator = null;
        
        if (animationTarget != null)
        {
            // Set the target animate the camera.
            CameraPathBezierAnimator animator = cameraPathObject.GetComponent<CameraPathBezierAnimator>();
            if (animator != null)
            {
                animator.animationTarget = animationTarget;
                if (animator.playOnStart == true)
                {
                    resultAnimator = animator;
                }
            }
            
            CameraPathBezierAnimator[] animatorlist = cameraPathObject.GetComponentsInChildren<CameraPathBezierAnimator>();
            foreach (var one in animatorlist)
            {
                one.animationTarget = animationTarget;
                if (one.playOnStart == true)
                {
                    resultAnimator = one;
                }
            }
        }
        
        return resultAnimator;
    }
    
    /// <summary>
    /// 他人のみの表示を調整.
    /// </summary>
    void VisibleEnemyPlayer(bool isVisible)
    {
        // Only players on other teams are shown or hidden; the local team, non-player characters
        // and null entries are left alone.
        SortedList<uint, BattleData> characterList = CharaManager.GetInstance().CharacterList;
        int teamId = CharaManager.GetInstance().SelfObject.TeamId;
        
        foreach (var one in characterList)
        {
            BattleData opp = one.Value;
            
            if (opp == null || opp.IsPlayer == false || opp.TeamId == teamId)
            {
                continue;
            }

            opp.gameObject.SetActive(isVisible);
        }
    }

    /// <summary>
    /// Creates and opens the exit countdown window and starts counting down EndResultTimeLimit (150
    /// by default). On expiry it closes the result window and itself and sets isForceQuitResult,
    /// which PvPRoundEnd reads to take the forced path.
    /// </summary>
    IEnumerator UpdateResultEndCoundDown()
    {
        UIBtlResultExitCountDown exitCountDown = null;
        WindowManager.PerformedToCreateAndWindow<UIBtlResultExitCountDown> ((UIBtlResultExitCountDown window) => {
            exitCountDown = window;
        }, Window.WindowIndex.ResultExitCountDown);
        
        while (exitCountDown == null)
        {
            yield return null;
        }
        
        exitCountDown.Open();

        // Reset before the countdown starts, so only an expiry in this run can set it.
        this.isForceQuitResult = false;
        exitCountDown.StartCountDown (EndResultTimeLimit, () => {
            if (this.roundResultUI != null)
            {
                this.roundResultUI.Close();
            }
            WindowManager.Close (Window.WindowIndex.ResultExitCountDown);
            this.isForceQuitResult = true;
        });
    }
}
