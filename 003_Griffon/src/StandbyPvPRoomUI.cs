/*
 * Drives the standby room screen for ranked PvP, guild battle, mock battle and PvE event rooms: it
 * reflects quest, guild and room data in labels and buttons, and lets members toggle ready, switch
 * characters or pick a mock battle team. UpdateButtonStatus is the central refresh, rerun whenever
 * the quest room model, team assignment or polling state changes. For the room master outside the
 * PvE modes, the start button begins matchmaking polling: Update calls Polling every frame, and
 * Polling sends a request roughly every five seconds until the server returns a host and token,
 * errors pile up, or the room loses members. Success hands the address to the network sender for a
 * connection change, while failures go through CancelMatchMake, which waits for the server cancel
 * before EndPolling restores the standby state.
 */
using UnityEngine;

using Griffon;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using System;
using Griffon.Models;
using Game;
using Game.Action;
using Game.Manager;
using GriffonData;
using Griffon.mission_protocol;

public class StandbyPvPRoomUI : StandbyRoomUIBase
{
    // ポーリング間隔 (秒)
    private const float PollingTime = 5f;

    // ポーリング回数限界値
    // 多いとポーリングを中止
    private const int MaxPollingCount = 6;

    /// <summary>
    /// Mirrors whether the wait notification is shown, so UpdateWaitNotify can skip replaying the
    /// open or close animation when the requested state is already in place.
    /// </summary>
    private bool isOpenedWaitNotify = false;

    [SerializeField]
    private GameObject titleRoot;

    [SerializeField]
    private UILabel guildNameLabel;

    [SerializeField]
    private UILabel roomNameLabel;

    [SerializeField]
    private UILabel restTimeLabel;

    [SerializeField]
    private GameButton readyButton;

    [SerializeField]
    private UILineUp lineupButtons;

    [SerializeField]
    private GameButton questSelectButton;

    [SerializeField]
    private GameObject staminaLowButton;

    [SerializeField]
    private GameObject restRoot;

    [SerializeField]
    private GameObject waitNotify;

    [SerializeField]
    private Animation waitAnim;

    //キャラクター切り替え
    [SerializeField]
    private GameButton characterSwitchButton;

    // ポーリングタイマー
    private float pollingTimer;
    // ポーリングカウンタ
    private int pollingCounter;

    //現在ポーリング中であるか
    private bool isPollingStart;

    //現在キャンセル中であるか
    private bool isCanceling;

    /// <summary>
    /// ユーザー情報要求中か
    /// </summary>
    private bool isRequestUserInfo;

    [SerializeField]
    private string waitOpenAnimName;
    [SerializeField]
    private string waitLoopAnimName;

    [SerializeField]
    private UIBtlPvPRoomRank roomRank;

    [SerializeField]
    private GameObject RoomRateRoot;

    [SerializeField]
    private UILabel RoomRateLabel;

	[SerializeField]
	private GameObject GuildBattleParticipationAlreadyObject;

	[SerializeField]
	private UILabel GuildBattleParticipationAlreadyLabel;

    [SerializeField]
    private GameObject MockBattleButtons;

    [SerializeField]
    private GameObject DisjoinTeamButtons;

    [SerializeField]
    private GameObject JoinedTeamButtonsForMaster;

    [SerializeField]
    private GameObject JoinedTeamButtonsForMember;

    [SerializeField]
    private GameButton MockBattleReadyButton;

    [SerializeField]
    private GameObject MockBattleLimitInfo;

    /// <summary>
    /// Despite the name, returns true for the modes in which the character switch button is shown
    /// and usable: guild battle, mock PvP and ranked PvP.
    /// </summary>
    bool DisableCharacterSwitch()
    {
        var mode = GameMainObject.GetInstance().NowBattleMode;
        return mode == ROOM_TYPE.GUILD_BATTLE || mode == ROOM_TYPE.P_V_P_MOCK || mode == ROOM_TYPE.P_V_P;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void InitializePvPRoom(string guildName, string roomName, uint coin, GriffonData.QuestIdentifier? questId)
    {
        // ギルド名・ルーム名表示
        SetQuestInfo(questId);

        // SetQuestInfo runs first, so requiredStamina and the title visibility are already set
        // when later steps read them.
        var mode = GameMainObject.GetInstance().NowBattleMode;
        this.guildNameLabel.text = guildName;
        this.roomNameLabel.text = roomName;

        // ギルドバトルなら参加回数や獲得ポイントを表示
        if (mode == ROOM_TYPE.GUILD_BATTLE)
        {
            // 現在選択しているキャラの情報を取得して
            var info = UserInfoModel.Get().GetSelectedCharacter();
            // キャラの詳細情報を取得して
            UserInfoModel.Get().RequestCharacterInfo(info.Id, delegate ()
            {
                //　ユーザー情報カードの強化状態を見てボタンのロックを決める
                this.UpdateButtonStatus();
            });

            // ギルドバトル固有の情報を反映しておく
            var gbModel = GuildBattleUserInfoModel.Get();
            // Fills the participation label right away from whatever the guild battle model
            // already holds; later changes arrive through OnChangeGuildBattleUserInfoModel.
            UpdateGuildBattleUserInfo(gbModel);
        }
        else
        {
            // 表示の確認と絡めて非アクティブ化
            GuildBattleParticipationAlreadyObject.SetActive(false);
        }

        // Initialize and SetupCoin come from the base class; the fame mode flag from PvpRoomModel
        // is passed in as the initial setup mode.
        Initialize(IsFameMode());
        SetupCoin(coin);

        // A PvE mock room opens a single character slot, and every other mode opens the full
        // MaxCharacterSlot count.
        if (mode == ROOM_TYPE.P_V_E_MOCK)
        {
            SetAvailableSlotCount(1);
        }
        else
        {
            SetAvailableSlotCount(MaxCharacterSlot);    // 最大スロット数
        }
        // Starts with the notification widgets disabled and the flag cleared, so the first
        // UpdateWaitNotify(true) really plays the open animation.
        UIUtility.SwitchToEnableOfChildrenWidgets(this.waitNotify, false);
        this.isOpenedWaitNotify = false;

        ChatLogModel.GetStandbyRoomChat().ResetLog();

        UIUtility.SetActive(roomRank.gameObject, BtlUIMain.IsShowRoomRank);
        // Draws the room rank once at startup; this does nothing when the rank display is turned
        // off.
        OnRoomMemberChange();

        restRoot.SetActive(false);
        // Clears any leftover request flag so IsStartOk and OnCharacterSwitch are not blocked by a
        // previous room.
        isRequestUserInfo = false;
    }

    /// <summary>
    /// Handlers registered here are removed in OnDestroy; each += needs its matching -=, or the
    /// shared models and receiver would keep calling into a destroyed component.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        //ポーリングフラグを切っておく
        isPollingStart = false;

        //ユーザー情報UP要求中フラグを下しておく
        isRequestUserInfo = false;

        // クエストルームの状態変化イベントを登録
        QuestRoomModel.Get().OnChange += OnChangeQuestRoomModel;
        GuildBattleUserInfoModel.Get().OnChange += OnChangeGuildBattleUserInfoModel;

        // サーバーの現在状態通知用
        NetworkManager.ReceiverCL(delegate (DispatcherClient receiver)
        {
            // Team change responses come from the server receiver instead of a model, so errors
            // show up even though the request went out through ActionPartyManager.
            receiver.response_change_teamside += OnTeamChangeError;
        });
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unsubscribes the same method groups that Awake added.
        QuestRoomModel.Get().OnChange -= OnChangeQuestRoomModel;
        GuildBattleUserInfoModel.Get().OnChange -= OnChangeGuildBattleUserInfoModel;

        NetworkManager.ReceiverCL(delegate (DispatcherClient receiver)
        {
            receiver.response_change_teamside -= OnTeamChangeError;
        });
    }

    /// <summary>
    /// Polling runs only while a matchmaking attempt is active, no cancel is in flight, and this
    /// client is the room master; the clock label is refreshed every frame regardless.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (isPollingStart)
        {
            if (!isCanceling)
            {
                if (BtlUIMain.IsRoomMaster)
                {
                    Polling();
                }
            }
        }
        UpdateRestTime();
    }

    protected override void OnBuyTheItem(Griffon.Models.ShopModel model, System.Collections.Generic.List<int> update_list)
    {
        // The base class handles the purchase first; this override only refreshes the coin
        // display.
        base.OnBuyTheItem(model, update_list);

        //変更リストにゴールド追加処理が含まれていたら
        if (update_list.Exists(obj => obj == 120))
        {
            //所持金額を更新して
            var mod = Griffon.Models.StackItemModel.Get();
            // Triggered when the update list contains code 120; the display is then set from the
            // stacked GOLD count, cast to uint.
            var gold = mod.GetInfo(Solleren.Griffon.Network.STACKED_ITEM_CODE.GOLD);
            ChangeCoin((uint)gold.Count);
        }
    }

    protected override void SetQuestInfo(QuestIdentifier questId)
    {
        // Non-nullable override: the looked-up parameter goes straight into SetQuestParam.
        SetQuestParam(QuestParamManager.FindQuestParam(questId));
    }

    private void SetQuestInfo(QuestIdentifier? questId)
    {
        // A null identifier yields a null parameter, which SetQuestParam treats as no quest
        // selected.
        var param = questId != null
            ? QuestParamManager.FindQuestParam(questId.Value)
            : null;

        this.SetQuestParam(param);
    }

    // クエストの設定を反映
    private void SetQuestParam(QuestParam param)
    {
        UpdateQuestInfo(param);
        // With no quest the stamina requirement becomes 0, so HasStaminaLow has nothing to compare
        // against; otherwise the cost is taken from the quest's master and server data.
        this.requiredStamina = param != null ? QuestTableHelper.GetStaminaCost(param._masterData, param._serverData) : 0;

        // The title block shows only while no quest is set.
        titleRoot.SetActive(param == null);

        this.m_characterInfoRoot.SetQuestInfo(param);
    }

    /// <summary>
    /// Order matters: later steps override earlier ones, so the low stamina branch unlocks buttons
    /// IsStartOk had locked, and the mock battle branch hides the start and ready buttons shown
    /// just above.
    /// </summary>
    protected override void UpdateButtonStatus()
    {
        var mode = GameMainObject.GetInstance().NowBattleMode;
        bool isRoomMaster = BtlUIMain.IsRoomMaster;

        // ルームマスターボタン表示状態
        this.m_gameStartBtn.gameObject.SetActive(isRoomMaster);
        // IsStartOk returns false while polling, so BeginPolling and EndPolling rely on this line
        // to lock and unlock the start button.
        this.m_gameStartBtn.SetButtonLock(!IsStartOk());

        //キャラクタースイッチができないなら隠す
        this.characterSwitchButton.gameObject.SetActive(DisableCharacterSwitch());
        // The switch stays locked for the whole matchmaking attempt; in mock battle it is locked
        // again below when the player has no slot.
        this.characterSwitchButton.SetButtonLock(isPollingStart);

        // 待機通知
        UpdateWaitNotify(this.m_gameStartBtn.gameObject.IsActiveInHierarchy() && !IsRequiredNumberOfMembers());

        // 非ルームマスターボタン表示状態
        this.readyButton.gameObject.SetActive(!isRoomMaster);
        // Only shows the average rate in fame mode.
        UpdateGuildBattleRate();

        // ルームマスター以外はクエストのの変更を出来ないよう設定
        bool isQuestSelect = (mode == ROOM_TYPE.P_V_E_EVENT || mode == ROOM_TYPE.P_V_E_MOCK);
        // Quest changes are only offered in PvE event and PvE mock rooms, and only to the room
        // master.
        this.questSelectButton.gameObject.SetActive(isQuestSelect && isRoomMaster);
        this.questSelectButton.SetButtonLock(false);

        this.lineupButtons.Reposition();

        // スタミナ不足確認
        var isLowStamina = HasStaminaLow();
        // The result is also stored in isEnoughStamina, which the base class can read.
        isEnoughStamina = !isLowStamina;
        if (isLowStamina)
        {
            // スタミナ不足の場合はボタンをロックしない
            this.m_gameStartBtn.SetButtonLock(false);
            // Unlocking both buttons while stamina is low keeps them clickable even when IsStartOk
            // failed.
            this.readyButton.SetButtonLock(false);
        }

        staminaLowButton.SetActive(isLowStamina);

        // モック戦
        var isMockBattle = mode == ROOM_TYPE.P_V_P_MOCK;
        UIUtility.SetActive(MockBattleButtons, isMockBattle);
        if (isMockBattle)
        {
            // 自分が参加しているチームに非所属？
            var self = ActionPartyManager.GetInstance().GetSelf();
            var pvpRoom = PvpRoomModel.Get();
            // A player whose team id equals NonPartyTeamID belongs to neither mock team.
            var isDisjoint = self.PlayerInfo.baseinfo.teamid == pvpRoom.NonPartyTeamID;
            // A slot parameter of 0 is treated as not joined; such a player sees only the limit
            // info and has the character switch locked.
            var isJoined = QuestRoomModel.Get().GetSlotParam(self.PlayerInfo.slotno) != 0;
            UIUtility.SetActive(DisjoinTeamButtons, isDisjoint && isJoined);
            UIUtility.SetActive(JoinedTeamButtonsForMaster, !isDisjoint && isRoomMaster && isJoined);
            UIUtility.SetActive(JoinedTeamButtonsForMember, !isDisjoint && !isRoomMaster && isJoined);
            // At most one of the three team button groups is active; for example a joined master
            // on a team gets JoinedTeamButtonsForMaster only.
            UIUtility.SetActive(MockBattleLimitInfo, isMockBattle && !isJoined);

            // ロック制御
            MockBattleReadyButton.SetButtonLock(!IsStartOk());

            if (!isJoined)
            {
                characterSwitchButton.SetButtonLock(true);
            }

            // std action ボタンは非表示
            readyButton.gameObject.SetActive(false);
            // Mock battle starts through MockBattleReadyButton and OnSendMockBattleStart, so the
            // standard buttons are hidden here after being shown above.
            m_gameStartBtn.gameObject.SetActive(false);
        }
    }

    private void UpdateGuildBattleRate()
    {
		bool isFameMode = IsFameMode();
		// The rate root is hidden outside fame mode and the label is left unchanged.
		UIUtility.SetActive(this.RoomRateRoot, isFameMode);
        if (isFameMode)
        {
            var ave = ActionPartyManager.GetInstance().GetGuildBattleRateAverage();
            this.RoomRateLabel.text = ave.ToString();
        }
    }

    private void UpdateWaitNotify(bool open)
    {
        // Returns early when nothing changes, so repeated UpdateButtonStatus calls do not restart
        // the animation.
        if (this.waitNotify == null || this.isOpenedWaitNotify == open)
        {
            return;
        }

        this.isOpenedWaitNotify = open;

        if (open)
        {
            // Widgets are enabled before the open animation so it is visible; on close they are
            // disabled only after the reverse animation finishes.
            UIUtility.SwitchToEnableOfChildrenWidgets(this.waitNotify, true);
        }

        // Both directions play the same open clip, with closing running it in reverse.
        var dir = (open) ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse;
        var activeAnim = ActiveAnimation.Play(this.waitAnim, this.waitOpenAnimName, dir);
        if (activeAnim != null)
        {
            // If Play returns null, no finish callback is set, so neither the loop nor the widget
            // shutdown happens.
            activeAnim.onFinished = delegate (ActiveAnimation anim)
            {
                if (open)
                {
                    // After opening, the clip state is reset and the separate loop clip takes
                    // over.
                    anim.Reset();
                    this.waitAnim.enabled = true;
                    this.waitAnim.Play(this.waitLoopAnimName);
                }
                else
                {
                    UIUtility.SwitchToEnableOfChildrenWidgets(this.waitNotify, false);
                }
            };
        }
    }

    // 必要人数が揃っているか
    private bool IsRequiredNumberOfMembers()
    {
        // ルームの種類ごとに判定
        var mode = GameMainObject.GetInstance().NowBattleMode;
        if (mode == ROOM_TYPE.P_V_P) // ランク
        {
            // Ranked PvP normally needs four party members; with Ranking_Peak selected one is
            // enough, so a solo master can start.
            var num = 4;

            // ルーム待機のときだけ対応
            // ルームの状態が変わると右側の情報が消されてしまう。
            var selectRank = PvpRoomModel.Get().SelectRank;
            if (selectRank.HasValue && selectRank.Value == BATTLE_RANK.Ranking_Peak)
            {
                num = 1;
            }

            // Example: three members with a rank other than peak gives 3 >= 4, false, which keeps
            // the start button locked.
            return ActionPartyManager.GetInstance().Members.Count >= num;
        }
        else if (mode == ROOM_TYPE.P_V_E_EVENT || mode == ROOM_TYPE.P_V_E_MOCK || mode == ROOM_TYPE.P_V_P_MOCK)
        {
            // Event and mock rooms have no member minimum here.
            return true;
        }
        else
        {
            // Other modes log an error and fall back to the four member rule.
            Logger.Error("This ROOM_TYPE is not supported : " + mode);
            return ActionPartyManager.GetInstance().Members.Count >= 4;
        }
    }

    /// <summary>
    /// Each check returns false at the first failure; all five must pass for the start or mock
    /// ready button to unlock.
    /// </summary>
    private bool IsStartOk()
    {
        // ポーリング中
        if (isPollingStart) return false;

        // オンラインか？
        if (!MonoInstance<BtlUIMain>.GetInstance().IsStandbyStartOk) return false;

        // メンバーの数？
        if (!IsRequiredNumberOfMembers()) return false;

        // ユーザー情報更新中
        if (isRequestUserInfo) return false;

        // 全員が準備完了しているか？
        if (!IsReady()) return false;

        return true;
    }

    /// <summary>
    /// BeginPolling presets the timer to PollingTime, so the first frame after it pushes the timer
    /// past the limit and the first request goes out at once; after that the timer restarts at 0,
    /// so requests follow at intervals just over five seconds.
    /// </summary>
    private void Polling()
    {
        pollingTimer += Time.deltaTime;
        if (pollingTimer <= PollingTime)
            return;

        var mode = GameMainObject.GetInstance().NowBattleMode;

        Logger.Debug("MatchMakeAsync()");

        // Only guild battle responses carry a match state; the default request passes null, so any
        // successful default response counts as a match.
        Action<string, string, UInt32, Int32?> ResponseAction = delegate (string token, string host, UInt32 port, Int32? state)
        {
            // マッチメイク活動状態で更新処理
            if (state.HasValue)
            {
                // States 1 and 2 mean matching is still in progress: the indicator text is updated
                // and polling continues. Any other state value, or none, falls through to the
                // connection hand-off.
                string matchstate = null;
                switch (state.Value)
                {
                case 1:
                    matchstate = StringTableHelper.GetStringData(57, 22);
                    break;
                case 2:
                    matchstate = StringTableHelper.GetStringData(57, 23);
                    break;
                default:
                    break;
                }
                if (!string.IsNullOrEmpty(matchstate))
                {
                    // If members left while matchmaking, polling is cancelled and the message
                    // shown immediately instead of waiting for the error limit.
                    if (!IsRequiredNumberOfMembers())
                    {
                        // 必要人数未満の場合は次のポーリングなしでリトライ処理
                        CancelMatchMake();
                        var message = StringTableHelper.GetStringData(57, 2);
                        CommonDialog.Open_Ok(message);
                    }
                    else
                    {
                        Indicator.OpenWnd(matchstate);
                    }
                    return;
                }
            }

            // The match is done, so polling ends and the room returns to standby before the
            // connection change is requested.
            CommunicationWaiting.CloseWnd();
            EndPolling();
            Logger.Debug("MatchMake Succeeded");
            Logger.Debug("token: " + token);
            Logger.Debug("host: " + host + ":" + port);

            NetworkManager network_manager = ManagerBase<NetworkManager>.GetInstance();

            //トークンとゲームサーバアドレスが返って来るので
            if (network_manager != null && network_manager.GetSender() != null)
            {
                // The host string is packed into a uint by IPToUInt and sent with the port and
                // match token.
                network_manager.GetSender().request_connection_change(IPToUInt(host), port, token);
            }
            else
            {
                Logger.Error("NetworkManager is null");
            }
        };

        Action<Solleren.IteratorTasks.AggregateException> ErrorAction = delegate (Solleren.IteratorTasks.AggregateException error)
        {
            // Only the first inner exception is examined because of the break; a RETENTION error
            // does not cancel, so polling simply retries on the next interval.
            foreach (var inner in error.Exceptions)
            {
                //RPC例外
                var rpcError = inner as RpcException;
                if (rpcError != null)
                {
                    if (rpcError.ErrorType != "RETENTION")
                    {
                        CancelMatchMake();
                    }
                }
                break;
            }
            if (isPollingStart)
            {
                // Gives up once the request count reaches MaxPollingCount or the party is short of
                // members, then shows the retry message.
                if (pollingCounter >= MaxPollingCount || !IsRequiredNumberOfMembers())
                {
                    //ポーリングに失敗した場合は多少スパンをあけてリトライ処理
                    var message = StringTableHelper.GetStringData(57, 2);
                    CancelMatchMake();
                    CommonDialog.Open_Ok(message);
                }
            }
        };

        var gw_api = ManagerBase<NetworkManager>.GetInstance().Web.Interface;
        Solleren.IteratorTasks.Task task = null;

        // ギルドバトルはギルドbバトル用のメソッドを叩く
        switch (mode)
        {
        case ROOM_TYPE.GUILD_BATTLE:
            // Guild battle uses its own endpoint; a missing port becomes 0 and the match state is
            // passed on.
            task = gw_api.MatchMakeGuildBattleAsync().OnComplete((t) =>
            {
                if (t.Error != null) ErrorAction(t.Error);
                else ResponseAction(t.Result.MatchToken, t.Result.Host, t.Result.Port != null ? (uint)t.Result.Port : 0, t.Result.MatchState);
            });
            break;
        default:
            // Other modes use the general endpoint, with no match state.
            task = gw_api.MatchMakeAsync().OnComplete((t) =>
            {
                if (t.Error != null) ErrorAction(t.Error);
                else ResponseAction(t.Result.MatchToken, t.Result.Host, (uint)t.Result.Port, null);
            });
            break;
        }

        // The task only runs once started on the web client; the completion handlers above run
        // when it finishes.
        ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);

        // Timer reset and counter increment happen when the request is sent, not when it answers,
        // so a slow response does not delay the next send.
        pollingTimer = 0f;
        pollingCounter++;
    }

    private void UpdateRestTime()
    {
        // The label shows the current local clock's minute and second, formatted with a string
        // table template.
        var time = DateTime.Now;

        var template = StringTableHelper.GetStringData(59, 8);
        restTimeLabel.text = string.Format(template, time.Minute, time.Second);
    }

    /// <summary>
    /// Does nothing when there is no network manager or sender, leaving the room in standby.
    /// </summary>
    private void BeginPolling()
    {
        NetworkManager networkManager = ManagerBase<NetworkManager>.GetInstance();
        if (networkManager != null && networkManager.GetSender() != null)
        {
            //ポーリングを開始する
            var message = StringTableHelper.GetStringData(57, 1);
            Indicator.OpenWnd(message);
            // Counter and timer are reset so the error limit counts from this attempt and the
            // first request is immediate.
            isPollingStart = true;
            pollingCounter = 0;
            pollingTimer = PollingTime;
            //リモートで試行中に変更
            networkManager.GetSender().Sendrequest_room_statuschange((uint)Griffon.mission_protocol.enum_room_status.S_TRYING);
            //自端末でもポーリングを開始する
            MonoInstance<BattleScene>.GetInstance().OnRecvStandbyRoomStatusChange((uint)Griffon.mission_protocol.enum_room_status.S_TRYING);
            //関連するUI表示を切り替え
            UpdateButtonStatus();
        }
    }

    private void EndPolling()
    {
        Indicator.CloseWnd();
        //ポーリングを終了する
        isPollingStart = false;
        // The local standby update and the button refresh run even without a sender, so this
        // client always leaves polling mode.
        NetworkManager networkManager = ManagerBase<NetworkManager>.GetInstance();
        if (networkManager != null && networkManager.GetSender() != null)
        {
            //ルーム状態を待機状態に
            networkManager.GetSender().Sendrequest_room_statuschange((uint)Griffon.mission_protocol.enum_room_status.S_STANDBY);
        }
        //自端末もポーリング停止
        MonoInstance<BattleScene>.GetInstance().OnRecvStandbyRoomStatusChange((uint)Griffon.mission_protocol.enum_room_status.S_STANDBY);
        //関連するUI表示を切り替え
        UpdateButtonStatus();
    }

    /// <summary>
    /// ポーリングをキャンセルする処理
    /// GameSvへの接続失敗時やポーリング失敗時に行われます。
    /// </summary>
    private void CancelMatchMake()
    {
        // Blocks Update from sending more requests until the cancel completes.
        isCanceling = true;

        var gw_api = ManagerBase<NetworkManager>.GetInstance().Web.Interface;
        var task = gw_api.CancelMatchMakeAsync().OnComplete((t) =>
        {
            // Runs on completion whether or not the cancel call failed, so EndPolling always
            // follows.
            isCanceling = false;

            //各種終了処理
            EndPolling();
        });
        ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
    }

    /// <summary>
    /// クエストルーム情報更新関数
    /// </summary>
    void OnChangeQuestRoomModel(QuestRoomModel model)
    {
        // クエストルームのどのスロットが空か・プレイヤーが入っているか更新
        UpdateSlotStatus(model);

        // Slots are updated first because the readiness checks in UpdateButtonStatus read the slot
        // status.
        UpdateButtonStatus();
    }

    /// <summary>
    /// Forwards model change events to the same refresh used at initialization.
    /// </summary>
    void OnChangeGuildBattleUserInfoModel(GuildBattleUserInfoModel model)
    {
        UpdateGuildBattleUserInfo(model);
    }

    private void UpdateGuildBattleUserInfo(GuildBattleUserInfoModel model)
    {
        var mode = GameMainObject.GetInstance().NowBattleMode;
        // ギルドバトルならUIの反映
        if (mode == ROOM_TYPE.GUILD_BATTLE)
        {
            // The participation label appears only after at least one try, formatted with the try
            // count and point rate, both cast to int.
            if (0 < model.HourlyenTryCount)
            {

                this.GuildBattleParticipationAlreadyObject.SetActive(true);
                this.GuildBattleParticipationAlreadyLabel.text = string.Format(StringTableHelper.GetStringData(57, 24), (int)model.HourlyenTryCount, (int)model.PointRate);
            }
            else
            {
                this.GuildBattleParticipationAlreadyObject.SetActive(false);
            }
        }
        else
        {
            this.GuildBattleParticipationAlreadyObject.SetActive(false);
        }
    }

    /// <summary>
    /// Mock battle needs every member in standby status; other modes need every member except self
    /// marked ready.
    /// </summary>
    bool IsReady()
    {
        if (GameMainObject.GetInstance().NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.P_V_P_MOCK)
        {
            return IsMockBattleReady();
        }
        else
        {
            return IsCommonReady();
        }
    }

    /// <summary>
    /// The player's own slot is skipped, since the master starts the game instead of readying; with
    /// no other members this returns true.
    /// </summary>
    bool IsCommonReady()
    {
        foreach (var player in ActionPartyManager.GetInstance().Members)
        {
            if (player.IsSelf())
            { continue; }

            var status = QuestRoomModel.Get().GetSlotStatus(player.PlayerInfo.slotno);
            if (status != enum_slotstatus.ready)
            {
                //誰か一人でも準備できていなかったらやめちゃう
                return false;
            }
        }
        return true;
    }

	bool IsMockBattleReady()
	{
		foreach (var player in ActionPartyManager.GetInstance().Members)
		{
			// Unlike IsCommonReady, the local player is included here.
			var status = QuestRoomModel.Get().GetSlotStatus(player.PlayerInfo.slotno);
            if (status != enum_slotstatus.S_STANDBY)
            {
                //誰か一人でも準備できていなかったらやめちゃう
                return false;
            }
        }
		return true;
	}

    /// <summary>
    /// ルーム主人が変わったときに呼ばれます
    /// </summary>
    public override void OnUpdateRoomMaster()
    {
        base.OnUpdateRoomMaster();
        // A new master whose slot is ready is set back to standby, leaving the ready state only to
        // non-master members.
        if (BtlUIMain.IsRoomMaster)
        {
            // 主人になったことで、自分自身のステータスが準備完了なら待機に戻す
            PlayerBattleData player = (PlayerBattleData)ManagerBase<CharaManager>.GetInstance().SelfObject;
            if (null != player)
            {
                // Skipped when there is no self object.
                var status = QuestRoomModel.Get().GetSlotStatus(player.PlayerInformation.slotno);
                if (enum_slotstatus.ready == status)
                {
                    NetworkManager.SenderCL(delegate (SenderClient obj)
                    {
                        obj.request_standbyroom_update_slotmemberstatus((uint)enum_slotstatus.S_STANDBY);
                    });
                }
            }
        }
    }

    protected override bool IsFameMode()
    {
        return PvpRoomModel.Get().IsFameMode();
    }

    /// <summary>
    /// Only refreshes when the room rank display is turned on.
    /// </summary>
    protected override void OnRoomMemberChange()
    {
        if (BtlUIMain.IsShowRoomRank)
        {
            this.roomRank.UpdateRoomRank(ActionPartyManager.GetInstance().GetPvPBattleRank(ActionPartyManager.GetInstance().CurrentStageID));
        }
    }

    /// <summary>
    /// The character panel is updated before the buttons, since button state depends on the team
    /// layout.
    /// </summary>
    public override void OnChangeMockBattleTeam(playerinformation[] members)
    {
        this.m_characterInfoRoot.OnChangeMockBattleTeam(members);
        UpdateButtonStatus();
    }

    private void OnTeamChangeError(UInt32 result)
    {
        // Only result 2 shows a dialog; other results are ignored.
        if (result == 2)
        {
            CommonDialog.Open_Ok(StringTableHelper.GetStringData(59, 122),
                                 null);
        }
    }

    /// <summary>
    /// Only the room master can start; PvE rooms send a direct game start request, while the other
    /// modes begin matchmaking polling on this client.
    /// </summary>
    protected override void GameStartBtn_Click()
    {
        if (BtlUIMain.IsRoomMaster)
        {
            var mode = GameMainObject.GetInstance().NowBattleMode;
            // ポーリングするか判定
            if (mode == Solleren.Griffon.Network.ROOM_TYPE.P_V_E_MOCK
                || mode == Solleren.Griffon.Network.ROOM_TYPE.P_V_E_EVENT)
            {
                // PvEのポーリングはGameSv側でやってくれるのでゲーム開始要求とする
                NetworkManager.SenderCL(delegate (SenderClient sender)
                {
                    sender.Sendstandbyroom_request_game_start(0);
                });
            }
            else
            {
                // Batchのポーリングをする
                BeginPolling();
            }
        }
    }

    /// <summary>
    /// Toggles the player's own slot: ready becomes standby, and any other status becomes ready.
    /// </summary>
    private void OnClickReady()
    {
        NetworkManager.SenderCL(delegate (SenderClient obj)
        {
            PlayerBattleData player = (PlayerBattleData)ManagerBase<CharaManager>.GetInstance().SelfObject;
            var status = QuestRoomModel.Get().GetSlotStatus(player.PlayerInformation.slotno);
            var changeStatus = status == enum_slotstatus.ready ? enum_slotstatus.S_STANDBY : enum_slotstatus.ready;
            obj.request_standbyroom_update_slotmemberstatus((uint)changeStatus);
        });
    }

    /// <summary>
    /// IPアドレスを数値型に変換
    /// </summary>
    public static UInt32 IPToUInt(String IPNumber)
    {
        // Returns 0 unless the string splits into exactly four dot-separated parts; UInt32.Parse
        // throws on a non-numeric part.
        UInt32 NumberRet = 0;
        String[] IPArray = IPNumber.Split('.');             //文字列を分割
        if (IPArray.Length == 4)
        {
            // The first part goes into the top byte; for example a first part of 255 alone gives
            // 255 << 24 = 4278190080.
            NumberRet = (UInt32.Parse(IPArray[0]) << 24);  //第1オクテットを24bitずらす
            NumberRet += (UInt32.Parse(IPArray[1]) << 16);  //第2オクテットを16bitずらす
            NumberRet += (UInt32.Parse(IPArray[2]) << 8);  //第3オクテットを8bitずらす
            NumberRet += UInt32.Parse(IPArray[3]);          //第4オクテットを加算
        }
        return NumberRet;
    }
    #region Mock Battle

    /// <summary>
    /// Refused outside the switch-enabled modes, or while a character info request is running.
    /// </summary>
    public void OnCharacterSwitch()
    {
        // 切り替えが許されていなかったら拒否
        if (!DisableCharacterSwitch())
        {
            return;
        }

        //既に切り替え中だったら割り込まない
        if (isRequestUserInfo)
        {
            return;
        }

        // The flag also makes IsStartOk fail, so the room cannot start mid-switch; it is cleared
        // in the callback before the switch window opens.
        isRequestUserInfo = true;

        //ユーザー情報を本サーバから引っ張ってくる
        UserInfoModel.Get().RequestCharacterInfo(0, delegate ()
        {
            isRequestUserInfo = false;
            WindowManager.PerformedToCreateAndWindow((PvPCharacterSwitchWindow window) =>
            {
                window.Open();
            },
            Window.WindowIndex.CharacterSwitch);
        });
    }

    /// <summary>
    /// Each team button passes the team id held in PvpRoomModel to SendMockTeam.
    /// </summary>
    private void OnSelectRedTeam()
    {
        var pvpRoom = PvpRoomModel.Get();
        SendMockTeam(pvpRoom.RedTeamID);
    }

    private void OnSelectBlueTeam()
    {
        var pvpRoom = PvpRoomModel.Get();
        SendMockTeam(pvpRoom.BlueTeamID);
    }

    public void OnDisjointMockBattleTeam()
    {
        var pvpRoom = PvpRoomModel.Get();
        SendMockTeam(pvpRoom.NonPartyTeamID);
    }

    /// <summary>
    /// Ignored outside mock PvP; otherwise the change request goes through ActionPartyManager, and
    /// the reply arrives through OnChangeMockBattleTeam or OnTeamChangeError.
    /// </summary>
    private void SendMockTeam(uint mockBattleTeamID)
    {
        var mode = GameMainObject.GetInstance().NowBattleMode;
        if (mode != ROOM_TYPE.P_V_P_MOCK)
        {
            return;
        }

        ActionPartyManager.GetInstance().RequestChangeMockBattleTeam(mockBattleTeamID);
    }

    /// <summary>
    /// Sends the given status for the local player's slot, as OnClickReady does.
    /// </summary>
    private void SendSlotStatus(enum_slotstatus newStatus)
    {
        NetworkManager.SenderCL(delegate (SenderClient sender)
        {
            sender.request_standbyroom_update_slotmemberstatus((uint)newStatus);
        });
    }

    /// <summary>
    /// Sends the same start request as the PvE branch of GameStartBtn_Click, but only for the room
    /// master.
    /// </summary>
    private void OnSendMockBattleStart()
    {
        // ルームマスター以外することはない
        if (!BtlUIMain.IsRoomMaster)
        {
            return;
        }

        NetworkManager.SenderCL(delegate (SenderClient sender)
        {
            sender.Sendstandbyroom_request_game_start(0);
        });
    }

    #endregion
}
