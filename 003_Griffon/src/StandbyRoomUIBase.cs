/*
 * Runs the shared standby room window, the waiting room before a game starts. It keeps the slot
 * panels, overhead name labels, start button, coin display, chat log and quest card in step with
 * the party manager and server notifications. Awake and OnEnable hook network and model events,
 * and OnDestroy and OnDisable unhook them. Update moves the name labels, refreshes the typing
 * indicators and polls stamina on every frame. Subclasses call Initialize to fill the slots, then
 * use the public methods for joins, leaves, master changes and quest swaps, and member and master
 * updates re-evaluate the start button through UpdateButtonStatus.
 */
using Griffon.mission_protocol;
using System.Collections;
using UnityEngine;

public abstract class StandbyRoomUIBase : WindowBase
{
    [SerializeField]
    protected GameButton m_gameStartBtn;
    [SerializeField]
    protected StandbyCharacterInfoRoot m_characterInfoRoot;
    [SerializeField]
    private UILabel[] m_characterNameListOverHead;
    [SerializeField]
    private StandbyRoomCoinDisplay CoinDisplay;
    [SerializeField]
    protected GameButton backButton;
    /// <summary>
    /// Slot count used by UpdateSlotStatus: 8 in FAME battle mode, otherwise 4.
    /// </summary>
    protected int MaxCharacterSlot
    {
        get
        {
            if (GameMainObject.GetInstance().NowBattleMode == Solleren.Griffon.Network.ROOM_TYPE.FAME)
            {
                return 8;
            }
            return 4;
        }
    }

    [SerializeField]
    protected StandbyRoomChatLogRoot ChatLog;
    [SerializeField]
    private GameObject questInfoRoot;
    [SerializeField]
    private GameObject questInfoPrefab;

    /// <summary>
    /// Created in Awake under questInfoRoot, filled by UpdateQuestInfo, and clicking it opens the
    /// quest detail.
    /// </summary>
    protected OrdersListItem questInfo;

    /// <summary>
    /// Threshold checked by HasStaminaLow, e.g. current stamina 5 against a requirement of 10
    /// counts as low.
    /// </summary>
    protected int requiredStamina;
    /// <summary>
    /// While false, UpdateStamina keeps polling each frame; nothing in this class sets it to true.
    /// </summary>
    protected bool isEnoughStamina = false;

    /// <summary>
    /// Handler for the start button, which UpdateButtonStatus shows only to the room master; each
    /// standby room variant supplies its own.
    /// </summary>
    protected abstract void GameStartBtn_Click();

    /// <summary> 初期化処理 </summary>
    protected virtual void Awake()
    {
        // Networkを受信した時の処理登録
        if (Game.Manager.ManagerBase<NetworkManager>.GetInstance() != null)
        {
            // Subscribed only when the NetworkManager exists, and OnDestroy removes it under the
            // same check.
            DispatcherClient receiver = Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetReceiver();
            receiver.response_stamina_information += OnRecvResponseStaminaInformation;
        }
        // クエスト情報
        questInfo = UIUtility.InstantiateGetComponent<OrdersListItem>(questInfoRoot, questInfoPrefab);
        questInfo.OnClick += (GriffonData.QuestIdentifier questId) => OpenQuestDetail();
        questInfo.GetComponent<UIQuestNavigationControl>().NavigationEventID = NavigationEventID.NoSetting;
    }

    /// <summary> 削除時 </summary>
    protected virtual void OnDestroy()
    {
        // Networkを受信した時の処理登録解除
        if (Game.Manager.ManagerBase<NetworkManager>.GetInstance() != null)
        {
            DispatcherClient receiver = Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetReceiver();
            // Removes the handler added in Awake so the receiver stops calling into a destroyed
            // window.
            receiver.response_stamina_information -= OnRecvResponseStaminaInformation;
        }
    }

    /// <summary> 更新処理 </summary>
    protected virtual void Update()
    {
        // Every frame, in this order: labels follow characters, typing indicators refresh, stamina
        // is polled.
        UpdateNamePosition();
        UpdateNowWriting();
        UpdateStamina();
    }

    /// <summary> 有効時 </summary>
    protected virtual void OnEnable()
    {
        // These subscriptions are mirrored in OnDisable, so a hidden window gets no shop, chat or
        // typing-flag events.
        Griffon.Models.ShopModel.Get().OnBuyTheItem += OnBuyTheItem;
        Griffon.Models.ChatLogModel.GetStandbyRoomChat().OnChange += OnChatLogUpdate;
        Griffon.Models.ChatLogModel.GetStandbyRoomChat().OnSpeech += OnSpeech;
        Griffon.Models.ChatLogModel.GetStandbyRoomChat().OnShout += OnShout;

        // Unlike Awake, this assumes the NetworkManager instance exists.
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetReceiver().update_privateflag_notify += recv_update_privateflag_notify;            //『入力中フラグ』通知
    }

    /// <summary> 無効時 </summary>
    protected override void OnDisable()
    {
        Game.Manager.ManagerBase<NetworkManager>.GetInstance().GetReceiver().update_privateflag_notify -= recv_update_privateflag_notify;            //『入力中フラグ』通知

        Griffon.Models.ChatLogModel.GetStandbyRoomChat().OnChange -= OnChatLogUpdate;
        Griffon.Models.ChatLogModel.GetStandbyRoomChat().OnSpeech -= OnSpeech;
        Griffon.Models.ChatLogModel.GetStandbyRoomChat().OnShout -= OnShout;

        Griffon.Models.ShopModel.Get().OnBuyTheItem -= OnBuyTheItem;
        base.OnDisable();
    }

    /// <summary> アイテム購入時 </summary>
    /// <param name="model"></param>
    /// <param name="update_list"></param>
    protected virtual void OnBuyTheItem(Griffon.Models.ShopModel model, System.Collections.Generic.List<int> update_list)
    {
        // アイテム情報更新
        NetworkManager networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
        if (networkManager != null && networkManager.GetSender() != null)
        {
            // After any purchase, requests stacked-item data with argument 0; skipped when the
            // manager or its sender is missing.
            networkManager.GetSender().request_update_stackeditem(0);
        }
    }


	#region Protected関数

	/// <summary>
	/// Fills every slot from the party manager, then marks the room master and refreshes the start
	/// button.
	/// </summary>
	protected void Initialize(bool isFameMode){

		//キャラクター情報
		SetCharacterInformation(isFameMode);

		//下部UI
		OnUpdateRoomMaster();
	}


	protected void SetupCoin(uint coinCount){

		// Nothing happens when no coin display is assigned; ChangeCoin uses the same check.
		if (CoinDisplay != null)
		{
			CoinDisplay.Setup(coinCount);
		}
	}

	#endregion

	#region Private関数

	//毎フレーム更新
	private void UpdateNamePosition(){

		// Without a party manager no label is moved this frame.
		var info = Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance();
		if (info == null)
		{
			return;
		}
		// The slot number also indexes the label array; empty slots and characters without battle
		// data keep their last label position.
		for (uint slot = 0; slot < m_characterNameListOverHead.Length; ++slot)
		{
			Game.Action.ActionPartyManager.MemberInfo member = Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().GetMemberBySlot(slot);
			if (member == null)
			{
				continue;
			}

			BattleData data = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData(member.PlayerInfo.objectid);
			if (data == null)
			{
				continue;
			}

			Vector3 position3d = data.transform.position;
			float layerZ = m_characterNameListOverHead[slot].transform.parent.position.z;
            // Lifts the anchor by 1.2 times the character height, e.g. height 1.5 puts it 1.8
            // units above the transform, then projects to screen space at the depth of the label's
            // parent layer.
            position3d.y += data.Height * 1.2f;
			m_characterNameListOverHead[slot].transform.position = BtlUIMain.ConvertPosition3Dto2D(position3d, layerZ);
		}
	}

	//PlayerInfo配列からキャラクター情報の設定
	//情報のないスロットはEmpty状態を設定
	private void SetCharacterInformation(bool isFameMode){
		
		// Each slot index is searched in the member list; a slot with no member whose slotno
		// matches is cleared, so names of departed players disappear.
		var members = Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().Members;

		for (var index = 0; index < m_characterInfoRoot.InfoCount; ++index)
		{
			var player = members.Find((obj) =>
				{
					return obj.PlayerInfo.slotno == index;
				});

			if (null != player)
			{
				AttachCharacterInformation(isFameMode, ref player.PlayerInfo);
			}
			else
			{
				DetachCharacterInformation(index);
			}
		}
	}


	private void AttachCharacterInformation(bool isFameMode, ref playerinformation player){

		int slot = player.slotno;
		// Slots at or past InfoCount are ignored; the overhead label array is indexed by the same
		// slot, so it needs at least InfoCount entries.
		if (m_characterInfoRoot.InfoCount <= slot)
		{
			return;
		}
		m_characterInfoRoot.SetPlayer(isFameMode, slot, ref player);
		m_characterNameListOverHead[slot].text = player.personaldata.name;

		UpdateButtonStatus();
	}


	private void DetachCharacterInformation(int slot)
	{
		if (m_characterInfoRoot.InfoCount <= slot)
		{
			return;
		}
		m_characterInfoRoot.ClearPlayer(slot);
		m_characterNameListOverHead[slot].text = string.Empty;

		UpdateButtonStatus();
	}

	/// <summary> 利用可能なスロット数を設定する </summary>
	/// <param name="count">設定する数</param>
	protected void SetAvailableSlotCount(int count)
	{
		m_characterInfoRoot.SetAvailableSlotCount(count);
	}

	protected void OpenQuestDetail()
	{
		// Opens the detail in confirmation mode for whatever quest the card currently holds.
		QuestManager.OpenQuestDetail(UIQuestDetail.DisplayType.QuestConfirmation, questInfo.QuestId);
	}

	#endregion

	#region Public関数
	public virtual void OnUpdateRoomMaster()
	{
		for (int index = 0; index < m_characterInfoRoot.InfoCount; ++index)
		{
			var info = Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().GetMemberBySlot((uint)index);
			// A slot is master only if it is occupied and its objectid equals
			// BtlUIMain.RoomMasterId; every other slot is reset to false, so the previous master
			// loses the mark.
			var isMaster = null != info && info.PlayerInfo.objectid == BtlUIMain.RoomMasterId;
			m_characterInfoRoot.SetRoomMaster(index, isMaster);
		}
		UpdateButtonStatus();
	}

	public void OnUpdateStartOk()
	{
		UpdateButtonStatus();
	}

	protected virtual void UpdateButtonStatus()
	{
		// Shown only to the room master and locked until BtlUIMain reports IsStandbyStartOk.
		m_gameStartBtn.gameObject.SetActive(BtlUIMain.IsRoomMaster);
		m_gameStartBtn.SetButtonLock(!MonoInstance<BtlUIMain>.GetInstance().IsStandbyStartOk);
	}

	public void JoinNewPlayer(int slot)
	{
        // Finds the newly joined member by slot number, attaches it with the subclass's fame
        // setting, then lets the subclass react.
        var member = Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().Members.Find( ( obj ) => obj.PlayerInfo.slotno == slot );
        AttachCharacterInformation( IsFameMode(), ref member.PlayerInfo );
        OnRoomMemberChange();
    }

    /// <summary>
    /// Default is non-fame; subclasses override it to change the flag that joining players are
    /// attached with.
    /// </summary>
    protected virtual bool IsFameMode()
    {
        return false;
    }

    /// <summary>
    /// Hook run after each join or leave; empty here.
    /// </summary>
    protected virtual void OnRoomMemberChange()
    {
    }

    public void ExitPlayer(uint removeobjectid)
	{
		// An object id not found in the party skips the slot clear but still fires
		// OnRoomMemberChange.
		var info = Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().GetMember(removeobjectid);
		if (info != null)
		{
			DetachCharacterInformation(info.PlayerInfo.slotno);
		}
        OnRoomMemberChange();
    }

	public void ChangeCoin(uint coin)
	{
		if (CoinDisplay != null)
		{
			CoinDisplay.ChangeCoin(coin);
		}
	}

	public void DestroyStandbyUI()
	{
		//主に退室を押したときのUI
		DeleteThisObject();
	}

	public void RemoveMemberMode(bool mode)
	{
		m_characterInfoRoot.RemoveMemberMode(mode);
	}

	public void TransferMasterMode(bool mode)
	{
		m_characterInfoRoot.TransferMasterMode(mode);
	}

	#endregion

	#region Publicイベント関数

	/// <summary>
	/// Any chat model change or shout refreshes the whole log, while single speeches go to the
	/// log's own handler.
	/// </summary>
	private void OnChatLogUpdate(Griffon.Models.ChatLogModel model)
	{
		ChatLog.Refresh();
	}

	private void OnSpeech(ChatLogModelInfo chatRoomMessage)
	{
		ChatLog.OnSpeech(chatRoomMessage);
	}

	private void OnShout()
	{
		ChatLog.Refresh();
	}

	#endregion


    //---------------------------------------------------------------------
    /// <summary>
    /// slotに入っているスロット状態のチェック
    /// </summary>
    protected void UpdateSlotStatus( Griffon.Models.QuestRoomModel model )
    {
        // Covers every index below MaxCharacterSlot, 4 or 8, regardless of InfoCount.
        for( int i = 0; i < this.MaxCharacterSlot; i++ )
        {
            this.m_characterInfoRoot.SetSlotStatus( i, model.GetSlotStatus( i ) );
        }
    }


    //---------------------------------------------------------------------
    /// <summary>
    /// 『入力中フラグ』通知
    /// </summary>
    private void recv_update_privateflag_notify( uint objectID, uint[] privateFlags )
    {
        // Flags for objects without character data are dropped; characters outside the party store
        // the flags but show nothing in a slot.
        BattleData battleData = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData(objectID);
        if (battleData == null)
            return;

        battleData.privateFlag.UpdatePrivateFlag(privateFlags);

        //--------------------------
        //プロフィールウィンドウに反映.

        Game.Action.ActionPartyManager.MemberInfo member = Game.Manager.ManagerBase<Game.Action.ActionPartyManager>.GetInstance().GetMember(objectID);
        if (member == null)
            return;

        int slot = member.PlayerInfo.slotno;
        this.m_characterInfoRoot.SetNowWriting(slot, battleData.privateFlag.IsNowWriting);
    }


    //---------------------------------------------------------------------
    /// <summary>
    /// ・入力中フラグの更新
    /// </summary>
    protected void UpdateNowWriting()
    {
        // Delegates each frame to CharaManager's static updater.
        CharaManager.UpdateNowWriting();
    }

    protected bool HasStaminaLow()
    {
        return Griffon.Models.UserInfoModel.Get().CurrentStamina < requiredStamina;
    }

    /// <summary>
    /// Does nothing once isEnoughStamina is true or while stamina is low; otherwise it refreshes
    /// the start button and sends a stamina request for the player's own object id, repeating on
    /// every frame until one of those holds.
    /// </summary>
    private void UpdateStamina()
    {
        if (isEnoughStamina || HasStaminaLow())
        {
            return;
        }

        UpdateButtonStatus();

        NetworkManager.SenderCL((obj) =>
        {
            obj.Sendrequest_stamina_information(Game.Manager.ManagerBase<CharaManager>.GetInstance().SelfObjectID);
        });
    }

    /// <summary>
    /// Acts only when stamina is low: opens the stamina charge window if a charge item is held,
    /// else the shop goods list, whose close callback closes the shop.
    /// </summary>
    private void OnClickStaminaLow()
    {
        if (!HasStaminaLow())
        {
            return;
        }

        // スタミナ回復アイテム所持チェック
        if (StaminaCharge.IsExistStaminaChargeItem())
        {
            // 所持している場合、スタミナ回復アイテム購入画面を表示する
            WindowManager.PerformedToCreateAndWindow<StaminaCharge>(
                (window) =>
                {
                    window.Open();
                }
            , Window.WindowIndex.StaminaCharge);
        }
        else
        {
            WindowManager.PerformedToCreateAndWindow<UIShopMenu>(
                (wnd) =>
                {
                    wnd.DisplayType = UIShopMenu.ShopDisplayType.GoodsList;
                    wnd.OnGoodsListClose = (obj) =>
                    {
                        obj.Close();
                    };
                    OpenWnd(wnd);
                }
            , Window.WindowIndex.ShopMenu);
        }
    }

    private void OnRecvResponseStaminaInformation(stamina_struct[] staminas)
    {
        Logger.Debug(" <= response_stamina_information(" + staminas.Length + ")");

        // Every entry goes to the slot panels first; only the entry for the player's own object id
        // updates the user stamina model, the start button and stacked-item data.
        m_characterInfoRoot.OnRecvResponseStaminaInformation(staminas);

        foreach (var value in staminas)
        {
            if (CharaManager.IsSelfObjectID(value.objectid))
            {
                // Stamina and update time are cast to int before storing.
                Griffon.Models.UserInfoModel.Get().StaminaUpdate((int)value.stamina, (int)value.updated_at);
                UpdateButtonStatus();
                // アイテム情報更新
                NetworkManager networkManager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();
                if (networkManager != null && networkManager.GetSender() != null)
                {
                    networkManager.GetSender().Sendrequest_update_stackeditem(0);
                }
            }
        }
    }

    /// <summary>
    /// Called when the card's forward animation ends during a quest swap; empty here.
    /// </summary>
    protected virtual void SetQuestInfo(GriffonData.QuestIdentifier questId) { }

    /// <summary>
    /// A null questParam hides the card root and leaves the card's earlier info in place.
    /// </summary>
    protected void UpdateQuestInfo(Solleren.Griffon.Quest.QuestParam questParam)
    {
        // クエスト情報設定
        if (questInfo != null && questParam != null)
        {
            QuestOrderInfo info = new QuestOrderInfo();
            info._questId = questParam.id;
            info._masterData = questParam._masterData;
            questInfo.SetInfo(info);
        }

        // クエスト情報ROOT表示
        if (questInfoRoot != null)
        {
            questInfoRoot.SetActive(questParam != null);
        }
    }

    public virtual void ChangeQuest(GriffonData.QuestIdentifier questId)
    {
        // If ActiveAnimation.Play returns null, the quest is not swapped at all.
        ActiveAnimation animation = ActiveAnimation.Play(questInfoRoot.GetComponent<Animation>(), AnimationOrTween.Direction.Forward);
        if(animation == null)
        {
            return;
        }
        // When the forward play ends, the subclass loads the new quest, the coroutine plays the
        // animation back, and OnEndQuestAnimation runs at once, before that reverse begins.
        animation.onFinished = (anim) => 
        {
            SetQuestInfo(questId);
            StartCoroutine(OnFinishedQuestAnimation());
            OnEndQuestAnimation();
        };
    }

    IEnumerator OnFinishedQuestAnimation()
    {
        // StartCoroutine runs up to this yield in the same call, so the reverse play starts on the
        // next frame.
        yield return null;
        var animation = ActiveAnimation.Play(questInfoRoot.GetComponent<Animation>(), AnimationOrTween.Direction.Reverse);
    }

    protected virtual void OnEndQuestAnimation() { }


	public virtual void StartCountDown(int countdownSec) { }
	public virtual void CancelCountDown() { }

    public virtual void OnChangeMockBattleTeam(playerinformation[] members)
    {
            
    }

    //------------------------------
    //ロビーへ戻るボタンが押された時の処理.
	protected virtual void GoToHomeBtn_Click() {
        // Locks the back button until the leave request answers; it is unlocked whatever the
        // result, and only a true result fires the leave-room event, whose OnResult calls
        // OnBattleEscape.
        backButton.SetButtonLock(true);
        Griffon.Models.TemporaryLeaveModel.Get().LeaveRoomCompletely((result) => {
            backButton.SetButtonLock(false);
            if(result == true){
                new EventTrigger{
                    OnResult = () => {
                        BattleScene.GetInstance().OnBattleEscape();
                    },
                }.Event_Battle_Standby_LeaveRoom();
            }

        } );
	}


    //------------------------------
    // メニューボタンのタイプを返す.
    // 通常のクエストの時とミッション（アリーナとかフレンド戦とか？ ）の時等の表示用.
	protected virtual UIBattleOptionMenu.OptionUserType GetMenuType() {
		// Default type for standby rooms; subclasses can return another type for other room kinds.
		return UIBattleOptionMenu.OptionUserType.StandbyRoom;
	}

	private void MenuBtn_Click()
	{
		//メニューの表示
		WindowManager.PerformedToCreateAndWindow<UIBattleOptionMenu>( 
			( wnd ) => {
				// The menu gets its type from GetMenuType before it opens.
				wnd.UserType = GetMenuType();
				WindowBase.OpenWnd( wnd );
			} 
		, Window.WindowIndex.BattleOptionMenu);
	}

    protected void OnCoinShopClick()
    {
        // Opens the shop goods list the same way as the no-charge-item branch of
        // OnClickStaminaLow.
        WindowManager.PerformedToCreateAndWindow<UIShopMenu>(
            (wnd) =>
            {
                wnd.DisplayType = UIShopMenu.ShopDisplayType.GoodsList;
                wnd.OnGoodsListClose = (obj) =>
                {
                    obj.Close();
                };
                OpenWnd(wnd);
            }
        , Window.WindowIndex.ShopMenu);
    }


	//------------------------------
    //プリセットからチャットを送る.
	private void OnOpenPreset(GameObject gameobject)
	{
		MonoInstance<BtlUIMain>.GetInstance().OpenPresetChatList(true);
	}


	//------------------------------
	//クエスト選択を開く.
	private void QuestSelectBtn_Click()
	{
		WindowManager.PerformedToCreateAndWindow<QuestScene>(
			(window) =>
			{
				// Records that the quest scene was opened from the standby room before showing it.
				QuestManager.GetInstance().OpenAreaType = QuestManager.OPEN_AREA_TYPE.FROM_STANDBYROOM;
				WindowBase.OpenWnd(window);
			}
		, Window.WindowIndex.QuestMenu);
	}
}
