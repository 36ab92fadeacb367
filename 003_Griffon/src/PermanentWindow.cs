/*
 * Drives the permanent home screen: it shows currency, player info and badge counts, and routes
 * the screen's buttons to other game areas. Model change events are subscribed in OnEnable and
 * removed in OnDisable, while Open refreshes everything once, including the counts that have no
 * event (mail, gacha, skill points). Most navigation handlers hand their transition to
 * PvpRoomModel.CheckReturnPvP as a callback instead of running it directly. A horizontal list of
 * UILineUpItem is paged by the prev/next buttons. Those buttons are locked or unlocked from the
 * item positions measured against the scroller's clip edges, and the check reruns in Update only
 * when the clip center moves.
 */
using Griffon.Models;
using Solleren.Griffon.Network;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game;

public class PermanentWindow : WindowBase
{
	#region UI

	[SerializeField]
	private UILabel goldLabel;
	[SerializeField]
	private UILabel cpLabel;
    [SerializeField]
    private UILabel crystalLabel;
	[SerializeField]
	private UILabel nameLabel;
	// プレイヤーLv.
	[SerializeField]
	private UILabel lvLabel;
	[SerializeField]
	private UILabel userRankLabel;
	// 戦闘力.
	[SerializeField]
	private UILabel warPotentialLabel;

	[SerializeField]
	private UIStaminaGauge staminaGauge;

	[SerializeField]
	private Animation roomAnim;
	[SerializeField]
	private UITextFrame gachaCountFrame;
	[SerializeField]
	private UITextFrame mailCountFrame;
	[SerializeField]
	private UITextFrame AchievementCountFrame;
	[SerializeField]
	private UITextFrame friendRequestCountFrame;
	[SerializeField]
	private UITextFrame skillPointCountFrame;
	[SerializeField]
	private UIAvatarFace avatarFace;

	[SerializeField]
	private GameButton shopButton;

	[SerializeField]
	private GameButton bannerListButton;

	[SerializeField]
	private GameObject jobSwitchBalloonObject;


	[SerializeField]
	private GameObject InvitationPosition;
    [SerializeField]
    private GameObject PermanentInvitationPrefab;

	[SerializeField]
	private GameObject collectBannerObject;

	public UILabel m_debugOnlineLabel;

	//シーン切り替え時にデバッグ項目のActiveが切り替わるオブジェクト
	[SerializeField]
	DebugUIControl debugUIControl;

	/// <summary>
	/// Not read or written anywhere in this class.
	/// </summary>
	private int? NewSkillBadgeValue;
	#endregion

	[SerializeField]
	private UILineUp m_listRoot;

	[SerializeField]
	private UIDraggablePanelScroller m_panelScroller;
	[SerializeField]
	private GameButton m_ButtonPageNext;
	[SerializeField]
	private GameButton m_ButtonPagePrev;
	/// <summary>
	/// How many list-index steps one press of the prev/next page button advances; the target item
	/// is picked by m_listIndex, not by pixel distance.
	/// </summary>
	[SerializeField]
	private int m_scrollMoveItemNum = 5;

	private UILineUpItem[] m_listItems;
	/// <summary>
	/// Item with the lowest m_listIndex and item with the highest, found once in
	/// SetPageEjectionParams; they decide whether the prev/next buttons lock.
	/// </summary>
	private UILineUpItem m_topItem;
	private UILineUpItem m_endItem;

	/// <summary>
	/// Last clip center that SetButtonLock evaluated against. Because it starts at zero, a scroller
	/// whose center starts at zero gets no lock update until it moves.
	/// </summary>
	private Vector3 m_scrollCenterCash = Vector3.zero;

	#region MonoBehaviour

	private void Start()
	{
		this.Debug_Update_OnlineLabel(false);

		// The list items must be collected before Update first runs SetButtonLock, since the lock
		// checks read m_topItem and m_endItem.
		SetPageEjectionParams();
		CreateInvitationButton();
	}

	private void Update()
	{
		SetButtonLock();
	}

	private void OnDestroy()
	{
	}

	private void OnEnable()
	{
		// Each subscription here has a matching removal in OnDisable, so a disabled window gets no
		// model callbacks and re-enabling does not double-subscribe.
		UserInfoModel.Get().OnChange += OnChangeUserInfoModel;
		TemporaryLeaveModel.Get().OnChange += OnChangeTemporaryLeaveModel;
		BannerModel.Get( SCENE.HOME ).OnChange += OnChangeBannerModel;
		AchievementModel.Get().OnChange += OnChangeAchievementCount;
		FriendRequestListModel.Get().OnChange += OnChangeFriendRequestList;
	}

	protected override void OnDisable()
	{
		FriendRequestListModel.Get().OnChange -= OnChangeFriendRequestList;
		AchievementModel.Get().OnChange -= OnChangeAchievementCount;
		UserInfoModel.Get().OnChange -= OnChangeUserInfoModel;
		TemporaryLeaveModel.Get().OnChange -= OnChangeTemporaryLeaveModel;
		BannerModel.Get( SCENE.HOME ).OnChange -= OnChangeBannerModel;

		base.OnDisable();
	}

	private void CreateInvitationButton()
	{ 
	}

	#endregion

	#region

	public override void Open()
	{
		base.Open();

		DebugUIControl.updateVisible(debugUIControl);

		// While leaving, the room animation plays in reverse and enables the object first.
		// Otherwise the object is hidden at once without animating, which is the state
		// OnChangeTemporaryLeaveModel later compares against.
		if ( TemporaryLeaveModel.Get().IsTemporaryLeaving )
		{
			ActiveAnimation.Play( roomAnim, "Permanent_Room_Storage", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable );
		}
		else
		{
			roomAnim.gameObject.SetActive( false );
		}
		bool isActive = false;

		// 初回専用チュートリアルフラグ
		TutorialProgressionModel model = TutorialProgressionModel.Get();
		ONLY_ONCE_TUTORIAL value = ONLY_ONCE_TUTORIAL.tutorial_job_change_time;
		var flag = model.GetFlag( value );

		// The job-switch balloon shows only when the one-time tutorial flag is still in its
		// initial state and the tutorial script allows switching.
		if ( flag.IsInitial == true )
		{
			if ( EventScriptTutorial.CanJobSwitch() == true )
            {
				isActive = true;
			}
		}
		this.jobSwitchBalloonObject.SetActive( isActive );

		// Calls Update directly so the page button locks are set before the first frame is drawn.
		Update();

		UpdateMoney();
		UpdatePlayer();

		Solleren.Griffon.Network.CharacterInfo player = UserInfoModel.Get().GetSelectedCharacter();
		// The collect banner appears only once the selected character's StateId has reached the
		// tutorial progress threshold.
		collectBannerObject.SetActive( player.StateId >= EventTutorialConstants.TutorialProgress_3 );
		OnChangeBannerModel( BannerModel.Get( SCENE.HOME ) );

		this.UpdateGachaCount();

        // The mail badge stays hidden until the asynchronous unchecked-count request calls back
        // into OnUpdateReceivedCount.
        this.mailCountFrame.Hide(true);
        MailModel.Get().RequestUncheckedMailCount( OnUpdateReceivedCount );

        this.UpdateSkillPointCount();

        EventTriggerExtensions.Event_Permanent_Enter(new EventTrigger());

		StartCoroutine(this.OpenDelay());
        
        //イベントバフを表示する場合はイベントバフ画面を表示（ただし、未出現のデータがある場合のみ
		UIEventBuff.CheckAndOpen(true);

		shopButton.SetButtonLock(SettingsModel.Get().IsDisabledCpShop);

		// These two badges are also event-driven, but they are pushed once here so they show
		// current values without waiting for the next model change.
		OnChangeAchievementCount(AchievementModel.Get());
		OnChangeFriendRequestList(FriendRequestListModel.Get());

		// Starts a polling coroutine on each Open, and its results arrive through the
		// OnChangeFriendRequestList subscription.
		StartCoroutine(FriendRequestListModel.Get().Polling());
	}

    private IEnumerator OpenDelay()
    {
		// The delayed enter event fires half a second after the immediate one sent from Open.
		yield return new WaitForSeconds(0.5f ); // 0.5秒遅らせてイベント起点とする
		EventTriggerExtensions.Event_Permanent_Enter_Delay( new EventTrigger() );
	}

	public override void Close()
	{
		base.Close();

		//非表示画面の移行時処理
		WindowManager.Close(Window.WindowIndex.EventBuff);

		EventTriggerExtensions.Event_Permanent_Exit(new EventTrigger() );
	}

	/// <summary>
	/// Every label is null-checked, so a layout without one of these labels still updates the rest.
	/// </summary>
	private void OnChangeUserInfoModel( UserInfoModel model )
	{
		if (this.goldLabel != null)
		{
			this.goldLabel.text = model.Gold.ToString();
		}

		if ( cpLabel != null )
		{
			cpLabel.text = model.Cp.ToString();
		}
        if ( crystalLabel != null )
        {
            crystalLabel.text = model.Crystal.ToString();
        }
		if ( userRankLabel != null )
		{
			userRankLabel.text = model.RankMaster.name;
		}

		if ( staminaGauge != null )
		{
			staminaGauge.SetupSelf();
		}
	}

	private void UpdateMoney()
	{
		OnChangeUserInfoModel( UserInfoModel.Get() );
	}

	private void OnChangeBannerModel( BannerModel model )
	{
		// The banner list button is shown only when at least one banner is in session.
		List<BannerModelInfo> banners = model.GetInSessionBanners();

		bannerListButton.gameObject.SetActive( banners.Count != 0 );
	}

	/// <summary>
	/// ガチャ回数に関するヒント更新
	/// </summary>
    private void UpdateGachaCount()
    {
        // Adds the drawable counts of the four gacha kinds into one badge; for example 1 free, 0
        // rare, 2 premium and 0 shared gives a badge reading 3, and a sum of 0 hides the badge.
        int count = 0;
        StackItemModel itemmodel = StackItemModel.Get();

        // フリーガチャ
        count += UIGachaTop.DrawFreeGachaCount( itemmodel, null );

        // レアガチャ
        count += UIGachaTop.DrawRareGachaCount( itemmodel, null );

        // プレミアムガチャ.
        count += UIGachaTop.DrawPremiumGachaCount( itemmodel, null, null );

		// 共有モンスターガチャ.
		count += UIGachaTop.DrawSharedMonsterCount( null );

		gachaCountFrame.Hide( count == 0 );
        gachaCountFrame.Text = count.ToString();
    }

    private void OnUpdateReceivedCount( MailModel model )
    {
        this.mailCountFrame.Text = model.UnreceivedMailCount.ToString();
        this.mailCountFrame.Hide( model.UnreceivedMailCount == 0 );
    }

	/// <summary>
	/// プレイヤー表示更新.
	/// </summary>
	private void UpdatePlayer()
	{
		// Leaves the labels unchanged when there is no GameMainObject instance or no selected
		// character.
		if ( GameMainObject.GetInstance() == null )
		{ // デバッグ.クエスト内から戻ってくると通るっぽい.
			return;
		}

		var userInfo = UserInfoModel.Get();
		var player = userInfo.GetSelectedCharacter();
		if ( player == null )
		{
			return;
		}
		
		if ( this.nameLabel != null )
		{
			this.nameLabel.text = userInfo.Name;
		}

		if ( lvLabel != null )
		{
			lvLabel.text = player.Level.ToString();
		}

		if ( this.warPotentialLabel != null )
		{
			this.warPotentialLabel.text = player.Potential.ToString();
		}
		avatarFace.UpdateAvatarFace();

	}

	private void OnChangeTemporaryLeaveModel(TemporaryLeaveModel model)
	{
		// Returns when the room object's visibility already matches the leaving state, so the
		// animation plays only on a real transition.
		if ( model.IsTemporaryLeaving == this.roomAnim.gameObject.IsActiveInHierarchy() )
		{
			return;
		}
		if ( model.IsTemporaryLeaving == true )
		{
			ActiveAnimation.Play( roomAnim, "Permanent_Room_Storage", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable );
		}
		else
		{
			// Not leaving plays the room animation forward, and DisableAfterForward hides the
			// object when it ends, which restores the hidden state that Open sets.
			ActiveAnimation.Play( roomAnim, "Permanent_Room_Storage", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward );
		}
	}

	private void OnChangeAchievementCount( AchievementModel model )
	{
		this.AchievementCountFrame.Text = model.NewAchievementCount.ToString();
		this.AchievementCountFrame.Hide(model.NewAchievementCount == 0);
	}

	private void OnChangeFriendRequestList( MemberInfoListModel model )
	{
		// A null user list counts as zero requests, which hides the badge.
		int count = ( model.Users != null ) ? model.Users.Count : 0;
		this.friendRequestCountFrame.Hide( count == 0 );
		this.friendRequestCountFrame.Text = count.ToString();
	}

    //スキルポイント件数バッジ表示
    private void UpdateSkillPointCount()
    {
		// Skill points have no change subscription here, so this badge refreshes only when Open
		// runs.
		int count = UserInfoModel.Get().GetSkillPointBadgeValue();
        this.skillPointCountFrame.Hide( count == 0 );
        this.skillPointCountFrame.Text = count.ToString();

    }

	#endregion

	// ボタンイベント.

	/// <summary>
	/// 部屋に戻るボタン.
	/// </summary>
	void OnClickReturnRoom()
	{
		// Only OK sends the return request, and only when the network manager and its sender both
		// exist. The dialog is closed for either button.
		CommonDialog.Open_OkCancel( StringTableHelper.GetStringData( 57, 6 ), delegate(CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog)
			{
				if ( select_btn == CommonDialog.ButtonType.OK )
				{
					NetworkManager net_manager = Game.Manager.ManagerBase<NetworkManager>.GetInstance();

					if ( net_manager != null && net_manager.GetSender() != null )
					{
                        Logger.Debug( "Sendrequest_return_temporary_leaving" );
						net_manager.GetSender().Sendrequest_return_temporary_leaving( 0 );
					}
				}
				dialog.Close();
			} );
	}

	/// <summary>
	/// 部屋を解約するボタン.
	/// </summary>
	void OnClickLeaveRoom()
	{
		// The home scene is told to leave the room only when the model's callback reports success;
		// a failed result changes nothing here.
		TemporaryLeaveModel.Get().LeaveRoomCompletely( delegate(bool result)
			{
				if ( result == true )
				{ // 成功.
					MonoInstance<HomeScene>.GetInstance().LeaveRoomCompletely();
				}
			} );
	}
	#region 入力系
/// <summary>
	/// クエストボタン押下処理.
	/// </summary>
	private void Permanent_Quest( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            // Once the PvP check passes, a player who is temporarily away from the room gets a
            // message dialog instead of entering the normal quest.
            if (TemporaryLeaveModel.Get().IsTemporaryLeaving)
            {
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 11), null);
            }
            else
            {
                GameMainObject.GoToNormalQuest(false);
            }
        });
	}


	/// <summary>
	/// 探索クエストボタン押下処理.
	/// </summary>
	private void Permanent_Quest2( GameObject gameobject )
	{
		// Unlike most handlers here, this transition is not passed through
		// PvpRoomModel.CheckReturnPvP.
		GameMainObject.GoToNormalQuest( true );
	}

	/// <summary>
	/// ギルドボタン押下処理.
	/// </summary>
	private void Permanent_Guild( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToGuild(null);
        });
	}

	/// <summary>
	/// スキルボタン押下処理.
	/// </summary>
	private void Permanent_Skill( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToSkillMenu();
        });
	}

	private void Permanent_Vs( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToVs();
        });
	}

	/// <summary>
	/// ショップボタン押下処理.
	/// </summary>
	private void Permanent_Shop( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            // パーマネントからショップに戻ってきたときの挙動を変更
            ShopModel.Get().EnterTalk = true;
            GameMainObject.GoToShop();
        });
	}

	/// <summary>
	/// 合成ボタン押下処理.
	/// </summary>
	private void Permanent_Synthesis( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToSynthesis();
        });
	}

	/// <summary>
	/// 装備ボタン押下処理.
	/// </summary>
	private void Permanent_Equipment( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToEquipment();
        });
	}

	/// <summary>
	/// 倉庫ボタン押下処理.
	/// </summary>
	private void Permanent_Warehouse( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToWarehouse();
        });
	}

	private void Permanent_DebugMenu( GameObject gameobject )
	{
		//デバッグメニューを開く
		WindowManager.CreateAndOpen(Window.WindowIndex.DebugMenu);
	}
	/// <summary>
	/// ゲームのオフラインモードに切り替える
	/// </summary>
	private void Permanent_SwitchOnline( GameObject gameobject )
	{
		// オフライン/オンラインモードを切り替える
		GameMainObject.GetInstance().OfflineMode ^= true;
		this.Debug_Update_OnlineLabel( true );
	}
	/// <summary>
	/// The label and notice text are picked from GameMainObject.IsOfflineMode; notify only controls
	/// whether a dialog is also shown. Start calls this with false, so the label is set without a
	/// dialog.
	/// </summary>
	private void Debug_Update_OnlineLabel( bool notify )
	{
		//表示切り替えしているバージョン表記
		if ( this.m_debugOnlineLabel != null )
		{
			string label = string.Empty;

			//ラベル情報を変更し、押したことが分かるように通知もおこなう
			if ( GameMainObject.IsOfflineMode() == false )
			{
				label = "Offline";
				if ( notify == true )
				{
					CommonDialog.Open_Ok( "Online", null );
				}
			}
			else
			{
				label = "Online";
				if ( notify == true )
				{
					CommonDialog.Open_Ok( "Offline", null );
				}
			}
			this.m_debugOnlineLabel.text = label;
		}
	}



	/// <summary>
	/// タイトルボタン押下処理
	/// </summary>
	private void Permanent_Title( GameObject gameobject )
	{
		// The OK delegate returns to the title scene at character select; the cancel delegate does
		// nothing, so the dialog's own handling is the only effect.
		CommonDialog.Open_OkCancel( StringTableHelper.GetStringData( 100, 0x6c ),
			delegate
			{
				TitleScene.RequestSceneMove( TitleScene.InitializeSceneType.CharacterSelect );
			},
			delegate
			{
			} );
	}

	/// <summary>
	/// ユーザーランキングボタン押下処理
	/// </summary>
	private void Permanent_UserRanking( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.Default);
        });
	}
	/// <summary>
	/// 今週のギルドバトルで戦績ボタン押下処理
	/// </summary>
	private void Permanent_UserRankingForGuildBattle( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.GuildBattle);
        });
	}
	private void Permanent_UserRankingForGuildQuest( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.GuildQuest);
        });
	}
	/// <summary>
	/// 上位ランカーボタン押下処理
	/// </summary>
	private void Permanent_UserRankingForEventQuest( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.EventQuest);
        });
	}
	/// <summary>
	/// 設定ボタン押下処理
	/// </summary>
	private void Permanent_Option( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            WindowManager.PerformedToCreateAndWindow<UIOptionMenu>(delegate(UIOptionMenu wnd) { WindowBase.OpenWnd(wnd); }, Window.WindowIndex.OptionMenu);
        });
	}
	/// <summary>
	/// ヘルプボタン押下処理
	/// </summary>
	private void Permanent_Help( GameObject gameobject )
	{
        WindowManager.PerformedToCreateAndWindow<UIHelpWindow>(delegate(UIHelpWindow wnd) { WindowBase.OpenWnd(wnd); }, Window.WindowIndex.HelpWindow);
	}

	private void Permanent_News( GameObject gameobject )
	{
		WindowManager.PerformedToCreateAndWindow<NewsWindow>(delegate(NewsWindow wnd) { WindowBase.OpenWnd(wnd); }, Window.WindowIndex.News);
	}

	/// <summary>
	/// ガチャにはいる
	/// </summary>
	private void OnGachaOpen( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(()=>
            {
                GameMainObject.GoToGacha();
            });
	}

	/// <summary>
	/// ユーザーランク一覧に入る
	/// </summary>
	private void OnPersonalRankDetail( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            WindowManager.PerformedToCreateAndWindow<UIUserRankDetail>(delegate(UIUserRankDetail wnd) { WindowBase.OpenWnd(wnd); }, Window.WindowIndex.UserRankDetail);
        });
	}


	/// <summary>
	/// ギルドクエスト
	/// </summary>
	private void OnGuildQuestButton( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToGuildQuest();
        });
	}


	/// <summary>
	/// ギルドバトル
	/// </summary>
	private void OnGuildBattleButton( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(delegate() { GameMainObject.GoToVs(); });
	}


	/// <summary>
	/// デイリークエスト
	/// </summary>
	private void OnDailyQuestButton( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(()=>
        {
			GameMainObject.GoToDailyQuest();
		});
	}

	private void OnEventQuestButton( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(()=>
        {
            GameMainObject.GoToEventQuest();
        });
	}

	/// <summary>
	/// 共有モンスターガチャボタンから入る
	/// </summary>
	private void OnSharedMonsterButton( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(()=>
        {
            GameMainObject.GoToSharedMonster();
        });
	}



	/// <summary>
	/// チャットルームボタンから入る
	/// </summary>
	private void OnChatRoomOpen( GameObject gameobject )
	{
		//アバター選択不備があれば選択しなおす
		UserInfoModel.Get().CheckRemovedMainEquipmentItems(delegate()
			{
                Griffon.Models.PvpRoomModel.CheckReturnPvP(() =>
                {
                    //ロビーボタン押したら
                    GameMainObject.GoToChatLobby();
                });
			} );
	}

	/// <summary>
	/// メールのOn/Off
	/// </summary>
	private void OnMainBoxOpen( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToMail();
        });
	}

	private void OnFriendOpen( GameObject gameobject )
	{
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToFriend();
        });
	}

	private void OnBannerList( GameObject gameobject )
	{
		WebViewWindow.OpenWindow( UIWebView.GetUrl( UIWebView.UrlType.Champaign ) );
	}

	//招待コードの入力を依頼する
	private void OnSendInvitationCode(GameObject gameObject)
	{
		WindowManager.PerformedToCreateAndWindow<UIConfirmInvitationCode>(delegate(UIConfirmInvitationCode wnd) { WindowBase.OpenWnd(wnd); }, Window.WindowIndex.ConfirmInvitationCode);
	}

	/// <summary>
	/// 戦績ボタン押下処理
	/// </summary>
	private void OnAchievementOpen( GameObject gameobject )
	{
        Griffon.Models.PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToAchievement();
        });
	}
	#endregion

	#region リストページ送り
	private void SetPageEjectionParams()
	{
		// Items are gathered once at Start, so items added to the list later are not included in
		// paging or lock checks. Ties in m_listIndex keep the first item found because the
		// comparisons are strict.
		m_listItems = m_listRoot.GetComponentsInChildren<UILineUpItem>();
		foreach( UILineUpItem item in m_listItems )
		{
			if( m_topItem == null ||
				item.m_listIndex < m_topItem.m_listIndex )
			{
				m_topItem = item;
			}
			if( m_endItem == null ||
				m_endItem.m_listIndex < item.m_listIndex )
			{
				m_endItem = item;
			}
		}
	}

	private void SetButtonLock()
	{
		if( m_panelScroller == null )
		{
			return;
		}

		// The scroller parameters are refreshed before ClipCenter is read, so the comparison uses
		// the current scroll position.
		m_panelScroller.UpdateParams();
		Vector3 scrollCenter = m_panelScroller.ClipCenter;
		if( scrollCenter != m_scrollCenterCash )
		{
			SetButtonPageNextLock();
			SetButtonPagePrevLock();

			m_scrollCenterCash = scrollCenter;
		}
	}

	private void SetButtonPageNextLock()
	{
		if( m_ButtonPageNext == null ||
			m_listRoot == null ||
			m_panelScroller == null )
		{
			return;
		}

		float? clipRight = GetClipRight();
		if( !clipRight.HasValue )
		{
			return;
		}

		m_panelScroller.UpdateParams();
		Vector3 scrollCenter = m_panelScroller.ClipCenter;

		Transform scrollerTrans = m_panelScroller.gameObject.transform;
		// The end item's position is taken in the scroller's local space and made relative to the
		// clip center, the same frame GetClipRight measures in.
		Vector3 localPos = scrollerTrans.InverseTransformPoint( m_endItem.gameObject.transform.position );
		localPos -= scrollCenter;

		// When the last item already lies left of the right clip edge, there is nothing further to
		// page to, so next is locked.
		if( clipRight.HasValue &&
			localPos.x < clipRight.Value )
		{
			m_ButtonPageNext.SetButtonLock( true );
		}
		else
		{
			m_ButtonPageNext.SetButtonLock( false );
		}

	}
	private void SetButtonPagePrevLock()
	{
		if( m_ButtonPagePrev == null ||
			m_listRoot == null ||
			m_panelScroller == null )
		{
			return;
		}

		float? clipLeft = GetClipLeft();
		if( !clipLeft.HasValue )
		{
			return;
		}

		m_panelScroller.UpdateParams();
		Vector3 scrollCenter = m_panelScroller.ClipCenter;

		Transform scrollerTrans = m_panelScroller.gameObject.transform;
		Vector3 localPos = scrollerTrans.InverseTransformPoint( m_topItem.gameObject.transform.position );
		localPos -= scrollCenter;

		// When the first item lies right of the left clip edge, the start of the list is in view,
		// so prev is locked.
		if( clipLeft.HasValue &&
			clipLeft.Value < localPos.x )
		{
			m_ButtonPagePrev.SetButtonLock( true );
		}
		else
		{
			m_ButtonPagePrev.SetButtonLock( false );
		}
	}

	private void ButtonPagePrev( GameObject gameobject )
	{
		if( m_listRoot == null )
		{
			return;
		}

		UILineUpItem topItem     = null;
		UILineUpItem moveTopItem = null;

		// Paging back starts from the rightmost item still inside the clip.
		topItem = GetMostRightItem();
		if( topItem == null )
		{
			return;
		}

		// Picks the smallest index at or above the current index minus the step. For example, with
		// a current index of 9 and a step of 5 the target is 4, or the next index above 4 if 4 is
		// missing.
		int moveTopNo = topItem.m_listIndex - m_scrollMoveItemNum;
		foreach( UILineUpItem lineItem in m_listItems )
		{
			if( moveTopNo <= lineItem.m_listIndex )
			{
				if( moveTopItem == null || lineItem.m_listIndex < moveTopItem.m_listIndex )
				{
					moveTopItem = lineItem;
				}
			}
		}

		if( moveTopItem == null )
		{
			return;
		}

		Transform scrollerTrans = m_panelScroller.gameObject.transform;
		Vector3 topItemPos     = scrollerTrans.InverseTransformPoint( topItem.transform.position );
		Vector3 moveTopItemPos = scrollerTrans.InverseTransformPoint( moveTopItem.transform.position );

		// Only the x distance between the two items is tweened, so vertical scroll is never
		// changed by paging.
		Vector3 movePos = new Vector3( moveTopItemPos.x - topItemPos.x, 0.0f, 0.0f );
		m_panelScroller.MoveOffsetTween( movePos, null );
	}

	private void ButtonPageNext( GameObject gameobject )
	{
		if( m_listRoot == null )
		{
			return;
		}

		UILineUpItem topItem     = null;
		UILineUpItem moveTopItem = null;

		topItem = GetMostLeftItem();
		if( topItem == null )
		{
			return;
		}

		// Picks the largest index at or below the left item's index plus the step. For example,
		// with a left index of 2 and a step of 5 the target is 7, or the nearest index below 7 if
		// 7 is missing.
		int moveTopNo = topItem.m_listIndex + m_scrollMoveItemNum;
		foreach( UILineUpItem lineItem in m_listItems )
		{
			if( lineItem.m_listIndex <= moveTopNo )
			{
				if( moveTopItem == null || moveTopItem.m_listIndex < lineItem.m_listIndex )
				{
					moveTopItem = lineItem;
				}
			}
		}

		if( moveTopItem == null )
		{
			return;
		}

		Transform scrollerTrans = m_panelScroller.gameObject.transform;
		Vector3 topItemPos     = scrollerTrans.InverseTransformPoint( topItem.transform.position );
		Vector3 moveTopItemPos = scrollerTrans.InverseTransformPoint( moveTopItem.transform.position );

		Vector3 movePos = new Vector3( moveTopItemPos.x - topItemPos.x, 0.0f, 0.0f );
		m_panelScroller.MoveOffsetTween( movePos, null );
	}

	private UILineUpItem GetMostRightItem()
	{
		UILineUpItem result     = null;
		Vector3      resultPos  = Vector3.zero;

		Transform scrollerTrans = m_panelScroller.gameObject.transform;

		///////////////////////////
		float? clipRight = GetClipRight();
		if( !clipRight.HasValue ||
			m_panelScroller == null )
		{
			return null;
		}

		m_panelScroller.UpdateParams();
		Vector3 scrollCenter = m_panelScroller.ClipCenter;
		///////////////////////////

		foreach( UILineUpItem lineItem in m_listItems )
		{
			Vector3 itemPos = scrollerTrans.InverseTransformPoint( lineItem.gameObject.transform.position );
			itemPos -= scrollCenter;

			// The first item always seeds the result even if it lies outside the clip. A later
			// item replaces it when it lies left of the right edge and further right than the
			// current choice.
			if( result == null ||

				( clipRight.HasValue && itemPos.x < clipRight.Value &&
					resultPos.x < itemPos.x )
				)
			{
				resultPos = itemPos;
				result    = lineItem;
			}
		}

		return result;
	}
	private UILineUpItem GetMostLeftItem()
	{
		UILineUpItem result     = null;
		Vector3      resultPos  = Vector3.zero;

		Transform scrollerTrans = m_panelScroller.gameObject.transform;

		///////////////////////////
		float? clipLeft = GetClipLeft();
		if( !clipLeft.HasValue ||
			m_panelScroller == null )
		{
			return null;
		}

		m_panelScroller.UpdateParams();
		Vector3 scrollCenter    = m_panelScroller.ClipCenter;
		///////////////////////////

		foreach( UILineUpItem lineItem in m_listItems )
		{
			Vector3 itemPos = scrollerTrans.InverseTransformPoint( lineItem.gameObject.transform.position );
			itemPos -= scrollCenter;

			// The first item is taken as a seed, and a visible item replaces it when it lies left
			// of the clip.
			if( result == null ||

				( clipLeft.HasValue && clipLeft.Value < itemPos.x &&
					( itemPos.x < resultPos.x || resultPos.x <= clipLeft.Value ) )
				)
			{
				resultPos = itemPos;
				result    = lineItem;
			}
		}

		return result;
	}

	private float? GetClipRight()
	{
		if( m_panelScroller == null ||
			m_listRoot == null )
		{
			return null;
		}

		m_panelScroller.UpdateParams();
		Vector3 scrollCenter = m_panelScroller.ClipCenter;
		Vector3 scrollArea   = m_panelScroller.ClipArea;

		// The right edge is the scroller's local x, plus half the clip width, plus the clip
		// center. For example, a position of 0, a width of 400 and a center of 100 give 300.
		return m_panelScroller.gameObject.transform.localPosition.x + ( scrollArea.x * 0.5f ) + scrollCenter.x;
	}
	private float? GetClipLeft()
	{
		if( m_panelScroller == null ||
			m_listRoot == null )
		{
			return null;
		}

		m_panelScroller.UpdateParams();
		Vector3 scrollCenter = m_panelScroller.ClipCenter;
		Vector3 scrollArea   = m_panelScroller.ClipArea;

		// The mirror of GetClipRight. With the same numbers (0, 400, 100) the left edge is -100.
		return m_panelScroller.gameObject.transform.localPosition.x - ( scrollArea.x * 0.5f ) + scrollCenter.x;
	}
	#endregion
}
