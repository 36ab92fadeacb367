/*
 * Drives the home scene from load to its ready state. Awake registers the singleton and subscribes
 * to room-return network messages only while a temporary leave is active. Start builds the effect
 * and UI roots and optionally refreshes user info, then Startup chains WaitInfoSetup, the home
 * enter event, WaitStartup and ToTopProcess, which runs the home events and opens the permanent
 * window. Incoming stage or standby room initialization is stored in TemporaryLeaveModel and sends
 * the player to battle. OnDestroy unsubscribes, drops item and gacha production data and fully
 * leaves a room whose temporary leave is still pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;
using Solleren.Griffon.Network;
using mission_protocol = Griffon.mission_protocol;

public class HomeScene : MonoInstance<HomeScene>
{
    public GameObject m_mainUiRootPrefab;
    public GameObject m_bgUiRootPrefab;
    [SerializeField] private GameObject EffectRootObjectPrefab;

    public RoomList GetRoomList() { return m_roomList; }
    public bool IsGetRoomList { get { return m_isGetRoomList; } }

    /// <summary>
    /// Set true by OnUpdateRoomList and not reset in this class, so IsGetRoomList stays true once a
    /// room list update has arrived.
    /// </summary>
    private bool m_isGetRoomList = false;
    private RoomList m_roomList = new RoomList();
    /// <summary>
    /// Static, so it outlives the scene. Start resets it to false, and ToTopProcess sets it true
    /// once all home events are done, just before the permanent window opens.
    /// </summary>
    public static bool IsFinishedStartup { get; set; } 
    
    private void Awake()
    {
        SetInstance(this);
        // Subscribing in Awake attaches the temporary-leave handlers before Start issues any
        // request.
        SetupReceiver();
    }

    private void Start()
    {
        Instantiate(EffectRootObjectPrefab);

        if (m_bgUiRootPrefab != null)
        {
            GameObject MakeObj = (GameObject)Instantiate(m_bgUiRootPrefab);

            if (MakeObj != null)
            {
                // Renaming drops the "(Clone)" suffix Unity adds, so the instance carries the
                // prefab's name.
                MakeObj.name = m_bgUiRootPrefab.name;
            }
        }

        if (m_mainUiRootPrefab != null)
        {
            GameObject MakeObj = (GameObject)Instantiate(m_mainUiRootPrefab);

            if (MakeObj != null)
            {
                MakeObj.name = m_mainUiRootPrefab.name;
            }
        }

        IsFinishedStartup = false;
        DebugManager.OnSceneStartCreateDebugInfo();
        SoundManager.CrossFadeBGM(Sound.BGM.Home);

        var userinfo = UserInfoModel.Get ();
        // When a user info refresh is requested, Startup waits for the response callback;
        // otherwise it runs at once.
        if( userinfo.RequestUpdateForUserInfoInHome == true )
        {
            userinfo.Request ((obj) => 
            { 
                Startup();
            });
        }
        else
        {
            Startup();
        }
    }

    private void Startup()
    {
        // The info requests finish first, then the home enter event is raised, and only its result
        // callback starts WaitStartup.
        StartCoroutine(WaitInfoSetup(() =>
        {
            EventTriggerExtensions.Event_Scene_Enter_Home(new EventTrigger().SetOnResult(() =>
            {
                // 初期に更新が必要なものをここで呼ぶ.
                StartCoroutine(WaitStartup());
            }));
        }));
    }

    private IEnumerator WaitInfoSetup(System.Action OnComplete)
    {
        // バナー情報更新を行う.
        var banner = Griffon.Models.BannerModel.Get( Solleren.Griffon.Network.SCENE.HOME );
        // Banner and feed requests are only started, not awaited, with a frame yielded after each;
        // the requests after them are awaited one by one in the order shown.
        banner.Request();

        yield return null;

        Griffon.Models.FeedModel.Get().RequestFeed(Griffon.Models.FeedFilterType.All);

        yield return null;

        yield return StartCoroutine(Griffon.Models.SettingsModel.Get().RequestAndWait(null));
        yield return StartCoroutine(Griffon.Models.NotificationModel.Get().WaitNotificationUpdate());
        yield return StartCoroutine(Griffon.Models.ScheduleModel.Get().WaitForRequestSchedule());

        yield return StartCoroutine(Griffon.Models.ItemInventoryModel.Get().WaitItemUpdate(Griffon.Models.ItemInventoryModel.ItemUpdateScene.FirstUpdate));
        yield return StartCoroutine(Griffon.Models.AchievementModel.Get().RequestUpdateAchievement());

        // The leaderboard score is sent only when Google Play Games is supported and signed in;
        // otherwise setup continues without it.
        if (GooglePlayGamesService.GooglePlayGames.getInstance().IsSupported() &&
            GooglePlayGamesService.GooglePlayGames.getInstance().IsSignedIn())
        {
            long power = GetCombatPower();
            GooglePlayGamesService.GooglePlayGames.getInstance()
                .SubmitScore("LEADERBOARD_ID_PLACEHOLDER", power);
        }
        

        OnComplete();
    }

    /// <summary>
    /// Adds TotalPower over every character in the user's list. An empty list gives 0, and two
    /// characters at 1200 and 800 give 2000; the int result is widened to long for SubmitScore.
    /// </summary>
    private int GetCombatPower()
    {
        var chara_infos = UserInfoModel.Get ().CharacterList;

        int power = 0;
        
        foreach (var item in chara_infos)
        {
            power += item.TotalPower;
        }        

        return power;
    }

    private IEnumerator WaitStartup()
    {
        // Home.unity内でのロード終了の発行.
        SceneManager.RequestLoadFinish();

        // Polled once per frame after announcing that loading finished, so error display and the
        // review prompt appear only once the scene change is done.
        while (SceneManager.IsSceneChangeFinished() == false)
        {
            yield return null;
        }

        if (Game.Manager.ManagerBase<NetworkManager>.GetInstance() != null)
        {
            // 残っていたエラーを表示.
            yield return StartCoroutine(Game.Manager.ManagerBase<NetworkManager>.GetInstance().ErrorDisplay());
        }

        // showReview（レビューを評価）
        // レビューが一回も無いなら
        if (AccountModel.Get().IsReview == false)
        {
            // The review prompt is awaited before ToTop, so the home events start only after it
            // ends.
            yield return StartCoroutine(ReviewModel.Get().OpenReviewForHomeScene());
        }

        // ToTop is the last startup step; it is also public and restarts the same sequence when
        // called again.
        ToTop();
        yield break;
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
        EventTriggerExtensions.Event_Scene_Exit_Home(new EventTrigger());

        RemoveInstance();

        var itemModel = ItemInventoryModel.Get();
        itemModel.DeleteProduction();

        var gachaModel = GachaModel.Get();
        gachaModel.DeleteProduction();

        // RemoveReceiver runs unconditionally; when LeaveRoomCompletely calls it again, removing
        // handlers that are no longer attached leaves the events unchanged.
        RemoveReceiver();

        TemporaryLeaveModel tModel = TemporaryLeaveModel.Get();
        // A temporary leave that is not being returned from is ended here, so leaving the home
        // scene also disconnects and clears TemporaryLeaveModel.
        if (tModel.IsTemporaryLeaving == true && tModel.IsReturningRoom == false)
        {
            LeaveRoomCompletely();
        }
    }

    private void OnUpdateRoomList()
    {
        m_isGetRoomList = true;
    }

    // -----------------------------------------.
    // アプリ状態を知る.
    // -----------------------------------------.

    /// <summary>
    /// アプリがポーズ状態？になったとき.
    /// </summary>
    private void OnApplicationPause(bool flag)
    {
        // Only the pause transition (flag true) sends the scheme code; resuming does nothing, and
        // both result callbacks are empty.
        if (flag == true)
        {
            if(Game.Manager.ManagerBase<NetworkManager>.GetInstance() != null)
            {
                Game.Manager.ManagerBase<NetworkManager>.GetInstance ().SendSchemeCode (() => { /* 成功 */ }, () => { /* 失敗 */ });
            }
        }
    }

    // -----------------------------------------.
    // TemporaryLeaving.
    // -----------------------------------------.
    private void SetupReceiver()
    {
        // 一時退出状態でなければ返さない.
        if (TemporaryLeaveModel.Get().IsTemporaryLeaving == false)
        {
            return;
        }

        // Past this point a temporary leave is active. The three message handlers are added only
        // when a receiver exists, but the disconnect handler is added either way.
        var receiver = Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetReceiver();

        if (receiver != null)
        {
            receiver.response_return_temporary_leaving += OnRecvResponseReturnTemporaryLeaving;

            receiver.quest_stage_initialize += OnRecvQuestStageInitialize;
            receiver.standbyroom_initialize += OnRecvStandbyRoomInitialize;
        }

        Game.Manager.ManagerBase<NetworkManager>.GetInstance().OnDisconnectedActionServer += OnDisconnectedActionServer;
    }

    private void RemoveReceiver()
    {
        var receiver = Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetReceiver();

        if (receiver != null)
        {
            receiver.response_return_temporary_leaving -= OnRecvResponseReturnTemporaryLeaving;

            receiver.quest_stage_initialize -= OnRecvQuestStageInitialize;
            receiver.standbyroom_initialize -= OnRecvStandbyRoomInitialize;
        }

        Game.Manager.ManagerBase<NetworkManager>.GetInstance().OnDisconnectedActionServer -= OnDisconnectedActionServer;
    }

    /// <summary>
    /// ルームを完全に退出.
    /// </summary>
    public void LeaveRoomCompletely()
    {
        if (TemporaryLeaveModel.Get().IsTemporaryLeaving == false)
        {
            return;
        }

        // The disconnect handler is detached before DisconnectServer, so even if that disconnect
        // raises the event, OnDisconnectedActionServer and its failure dialog do not run.
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().OnDisconnectedActionServer -= OnDisconnectedActionServer;

        Game.Manager.ManagerBase<NetworkManager>.GetInstance().DisconnectServer();

        RemoveReceiver();

        var model = TemporaryLeaveModel.Get();
        // Clear then Refresh, the same pair OnDisconnectedActionServer uses when the server drops.
        model.Clear();
        model.Refresh();
    }

    /// <summary>
    /// 一時退出情報を再送要求.
    /// </summary>
    private IEnumerator RetryReturnTemporaryLeaving()
    {
        // The indicator is opened only if it is not already showing, so repeated RETRY responses
        // keep a single indicator.
        if (Indicator.IsOpened() == false)
        {
            Indicator.OpenWnd(StringTableHelper.GetStringData((uint)StrTableCategory.MENU_MAIN, (uint)StrTable_Main.RUSULT_RETURN_TEMPORARY_LEAVING_RETRY_TITLE));
        }

        // 7秒後に再送.
        yield return new WaitForSeconds(7.0f);

        NetworkManager net = Game.Manager.ManagerBase<NetworkManager>.GetInstance();

        if (net != null && net.GetSender() != null)
        {
            // The request is resent only if the network manager and its sender still exist after
            // the wait; a RETRY answer to it schedules one more attempt.
            net.GetSender().Sendrequest_return_temporary_leaving(0u);
        }
    }

    private void OnDisconnectedActionServer()
    {
        // On a drop of the action server the temporary leave ends as in LeaveRoomCompletely, but
        // without the disconnect call, and the user gets an OK dialog with no callback.
        RemoveReceiver();

        // 完全退室を要求する.
        var model = TemporaryLeaveModel.Get();
        model.Clear();
        model.Refresh();

        Indicator.CloseWnd();
        CommonDialog.Open_Ok ( StringTableHelper.GetStringData ( (uint)StrTableCategory.MENU_MAIN, (uint)StrTable_Main.RUSULT_RETURN_TEMPORARY_LEAVING_FAILED ), null );
    }

    private void OnRecvResponseReturnTemporaryLeaving(uint result)
    {
        // The raw result is cast straight to the protocol enum; values that match no case below
        // leave the switch with no action.
        mission_protocol.enum_result_temporaryleaving res_result = (mission_protocol.enum_result_temporaryleaving)result;
        Logger.Debug("OnRecvResponseReturnTemporaryLeaving " + res_result );

        switch (res_result)
        {
            case mission_protocol.enum_result_temporaryleaving.success:
                {
                    // 何もしない.
                }
                break;
            case mission_protocol.enum_result_temporaryleaving.RETRY:
                {
                    // リトライ.
                    StartCoroutine(RetryReturnTemporaryLeaving());
                }
                break;
            case mission_protocol.enum_result_temporaryleaving.NOT_EXIST:
            case mission_protocol.enum_result_temporaryleaving.TIME_OVER:
                {
                    // 完全退室.
                    LeaveRoomCompletely();

                    // Both NOT_EXIST and TIME_OVER show this dialog after LeaveRoomCompletely has
                    // run.
                    CommonDialog.Open_Ok ( StringTableHelper.GetStringData ( (uint)StrTableCategory.MENU_MAIN, (uint)StrTable_Main.RUSULT_RETURN_TEMPORARY_LEAVING_FAILED ), null );
                }
                break;
        }
    }

    private void OnRecvQuestStageInitialize(
        uint StageSeed, uint MonsterSeed, mission_protocol.questid_struct Questid, uint MinplayerCnt, mission_protocol.eventlocation[] RabbitPos,
        mission_protocol.stage_information[] Info, uint[] Subtargetlist)
    {
        Logger.Debug("OnRecvQuestStageInitialize");

        StageInitializeArguments arg = new StageInitializeArguments(
            StageSeed, MonsterSeed, Questid, MinplayerCnt, RabbitPos,
            Info, Subtargetlist );

        // 一時退出状態.
        TemporaryLeaveModel model = TemporaryLeaveModel.Get();
        // The arguments are stored in TemporaryLeaveModel before the battle scene is requested.
        model.OnRecvQuestStageInitialize(arg);

        GameMainObject.GoToBattle();
    }

    private void OnRecvStandbyRoomInitialize(uint RoomId, uint UserId, mission_protocol.questid_struct QuestId, uint PartyCnt, 
        mission_protocol.roomslotdetail_struct[] SlotList, mission_protocol.backgroundparam_struct Backgroundlist, uint SceneState, bool Rabbitkilled, mission_protocol.playerinformation[] Playerlist)
    {
        Logger.Debug("OnRecvStandbyRoomInitialize");

        StandbyRoomInitializeArguments arg = new StandbyRoomInitializeArguments(
            RoomId, UserId, QuestId, PartyCnt, 
            SlotList, Backgroundlist, SceneState, Rabbitkilled, Playerlist);

        // 一時退出状態.
        TemporaryLeaveModel model = TemporaryLeaveModel.Get();
        // Same pattern as the quest stage handler: store the standby room data first, then request
        // battle.
        model.OnRecvStandbyRoomInitialize(arg);

        GameMainObject.GoToBattle();
    }

    public void request_enter_existing_room(uint room_id)
    {

        GameMainObject.GoToBattle();
    }

    public class RoomList
    {
        public struct RoomState
        {
            public uint room_id;
            public uint active_menber_count;
        }

        /// <summary>
        /// Starts empty; GetRoomList returns this instance.
        /// </summary>
        public List<RoomState> m_list = new  List<RoomState>();
    }

    /// <summary>
    /// ホームシーンで開かれるWindowをすべて閉じる(一時退出を除く).
    /// </summary>
    public static void CloseAll()
    {
        //--------------------------------
        // ウインドウを閉じる.
        //--------------------------------
        WindowManager.Close(GameMainObject.GetCloseUIList());
    }

    #region ToTop

    public void ToTop()
    {
        // Both calls use the string form, which lets StopCoroutine halt an earlier run, so calling
        // ToTop twice restarts ToTopProcess instead of running two copies.
        StopCoroutine("ToTopProcess");
        StartCoroutine("ToTopProcess");
    }

    private IEnumerator ToTopProcess()
    {
        WindowManager.Close(GameMainObject.GetCloseUIList(Window.WindowIndex.Permanent));

        // The spot move happens in the event's result callback; this coroutine does not wait for
        // it and goes straight on to the stamp sheets.
        EventTriggerExtensions.Event_Scene_HomeEnterSpot(new EventTrigger().SetOnResult(() =>
        {
            HomeBackGround.MoveSpot(HomeBackGround.Spot.MyRoom);
        }));

        // If any rookie bonuses remain, the tutorial stamp sheet runs. Otherwise the normal sheet
        // runs once the selected character's StateId reaches TutorialProgress_3, and below that no
        // sheet runs.
        if (Griffon.Models.UserInfoModel.Get().RemainingRookieBonuses != 0)     // チュートリアル途中なら
        {
            yield return StartCoroutine(Griffon.Models.StampSheetModel.Get( Solleren.Griffon.Network.STAMP_TYPE.TUTORIAL ).StampSheetProcess());
        }
        else if (EventTutorialConstants.TutorialProgress_3 <= Griffon.Models.UserInfoModel.Get().GetSelectedCharacter().StateId)   // チュートリアルが終わっている状態
        {
            yield return StartCoroutine(Griffon.Models.StampSheetModel.Get( Solleren.Griffon.Network.STAMP_TYPE.NORMAL ).StampSheetProcess());

        }

        // Both callbacks are empty and the coroutine does not wait for the send.
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().SendSchemeCode (() => { /* 成功 */ }, () => { /* 失敗 */ });

        // ホームへ行くイベント
        yield return StartCoroutine(GameMainObject.HomeEvent((obj) => EventTriggerExtensions.Event_Scene_GoToHome(obj)));
        // 資源の取得情報
        yield return StartCoroutine(GameMainObject.HomeEvent((obj) => EventTriggerExtensions.Event_Scene_HomeAssetDownload(obj)));
        // 説明文言の取得情報
        yield return StartCoroutine(GameMainObject.HomeEvent((obj) => EventTriggerExtensions.Event_Scene_HomeUpdateDescription(obj)));
        // サブ促しイベント
        yield return StartCoroutine(GameMainObject.HomeEvent((obj) => EventTriggerExtensions.Event_Scene_HomeSubEvent(obj)));

        // キャラクター毎の促しイベント.
        yield return StartCoroutine(CharacterCheckEvent());

        // Set after the four home events and the character check have all finished, but before the
        // permanent window is created.
        IsFinishedStartup = true;

        WindowManager.PerformedToCreateAndWindow<PermanentWindow>(
            action: (window) =>
            {
                // The home BGM cross-fade from Start is repeated here, when the permanent window
                // opens.
                WindowBase.OpenWnd(window);
                SoundManager.CrossFadeBGM(Sound.BGM.Home);
            }, index: Window.WindowIndex.Permanent);
    }
    #endregion ToTop

    /// <summary>
    /// キャラクター毎に促すイベントのチェック
    /// </summary>
    /// <returns>The check event.</returns>
    private IEnumerator CharacterCheckEvent()
    {
        var chara_info = UserInfoModel.Get().GetSelectedCharacter();
        // With no selected character the check ends without any event.
        if (chara_info == null)
        {
            yield break;
        }

        if ( !EventScriptBase.IsSecondJob ( chara_info) )
        {
            var job_param = LevelParamTableHelper.GetJobLevelInfo ( chara_info.JobType() );
            // Example: with a job MaxLevel of 50, a first-job character at level 50 or above sees
            // the level-cap drama once per day; second-job characters skip this whole check.
            if ( job_param.MaxLevel <= chara_info.Level &&
                EventOnceDay.IsFirstByDay(EventOnceDay.OnceDayType.FirstJobLimitNavi))
            {
                yield return StartCoroutine( UICharacterDrama.WaitForPlay( CharacterDramaConstants.LevelCap, 0 ) /* no index given: 0, the drama's first entry (guessed) */ );
                // The day key is written only after the drama has finished playing.
                EventOnceDay.UpdateTimeKey(EventOnceDay.OnceDayType.FirstJobLimitNavi);
            }
        }
    }

    private IEnumerator ShowLeaflet()
    {
        // 一回表示したら見せない
        if (GameMainObject.GetInstance().IsShowedLeaflet)
        {
            yield break;
        }

        // Set by both the success and the error callback, so the wait below ends either way; on
        // error LeafletURLs stays null.
        bool isRecvFinish = false;
        List<string> LeafletURLs = null;

        Solleren.Griffon.Network.GWAPIInterface api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
        
        var task = api.InformationAsync()
                   .OnComplete((obj) =>
        {
            LeafletURLs = obj.Result.Urls;
            isRecvFinish = true;
        }).OnErrorAsOne ((obj) => 
        {
            isRecvFinish = true;
        });

        Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask ( task );



        while (!isRecvFinish)
        {
            yield return null;
        }

        // No URLs, including after an error, exits without setting IsShowedLeaflet, so a later
        // call asks again.
        if (LeafletURLs == null || LeafletURLs.Count == 0)
        {
            // 受信したURLが空なのでリーフレットがない
            yield break;
        }

        // Leaflets are shown one at a time: each web view must close before the next URL opens.
        foreach (var url in LeafletURLs)
        {
            // リーフレット表示
            WebViewWindow.OpenWindow(url);

            // Windowが閉じるまでwait
            while (WindowManager.IsActiveWindow(Window.WindowIndex.WebViewWindow))
            {
                yield return null;
            }
        }

        // Marked as shown only after every leaflet has been closed.
        GameMainObject.GetInstance().IsShowedLeaflet = true;
        yield break;
    }
}
