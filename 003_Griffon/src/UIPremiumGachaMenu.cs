/*
 * Drives the premium gacha screen. Button handlers start CP, ticket, SR-ticket and continuous
 * draws through GachaModel, and each draw result is handed to PremiumGachaProduction.Play. Other
 * handlers open the history, lineup and job or position selection windows, or send the player to
 * the CP shop. Open refreshes banners, lineup icons, prices and button states from
 * GachaModel.PremiumSelect, shows the child window premiumMenuWnd and starts the production loop;
 * Close reverses this. While enabled, the menu listens to UserInfoModel and GachaModel so the
 * display is recomputed whenever either changes. Lottery IDs come from PremiumSelect by fixed
 * offsets: +1 for the ticket single draw, +2 for the SR ticket draw and +10 for the continuous
 * draw.
 */
using UnityEngine;

/// <summary>
/// プレミアムガチャメニュー
/// </summary>
public class UIPremiumGachaMenu : WindowBase
{
	/// <summary>
	/// CPでガチャ単発
	/// </summary>
	/// <param name="go"></param>
	private void OnOnceDrawAtCp( GameObject go )
	{
		// The first callback receives the item name, current CP and cost and asks for
		// confirmation. The second callback sends the player to the CP shop instead. The single
		// draw passes true here, and OnContinuousDraw passes false.
		Griffon.Models.GachaModel.OnBuyUseCpItem( true , 
			(name,cp,cost)=> 
			{
				// String 63/1002 is filled with the name, current CP, cost and the CP left after
				// paying; for example, cp 500 and cost 300 show 200. Cancel is given null, so
				// declining does nothing.
				CommonDialog.Open_OkCancel( string.Format( StringTableHelper.GetStringData( 63 , 1002 ) 
					, name
					, cp
					, cost
					, cp - cost )
					, 
					() => 
					{
						// The draw runs only from the OK callback, using PremiumSelect unchanged
						// with a count of 1.
						Griffon.Models.GachaModel.DrawPremiumLot( Griffon.Models.GachaModel.Get().PremiumSelect , 1 , 
						                                         ( Griffon.Models.GachaResult obj )=>
						                                         {
							Griffon.Models.GachaModel.Get().PremiumGachaProduction.Play(obj);
						});
					} ,
					null
				);
			} , 
			()=>
			{
				GotoCPShop();
			} );
	}
	
	/// <summary>
	/// CPで連続ガチャ
	/// </summary>
	/// <param name="go"></param>
	private void OnContinuousDraw( GameObject go )
	{
		Griffon.Models.GachaModel.OnBuyUseCpItem( false , 
			(name,cp,cost)=> 
			{
				CommonDialog.Open_OkCancel( string.Format( StringTableHelper.GetStringData( 63 , 1002 )
					, name
					, cp
					, cost
					, cp - cost )
					, 
					() => 
					{
						// The continuous draw still passes a count of 1; only the lottery ID
						// differs, PremiumSelect + 10, which is the same entry UpdateMenu shows in
						// continuousPriceLabel.
						Griffon.Models.GachaModel.DrawPremiumLot( Griffon.Models.GachaModel.Get().PremiumSelect + 10 , 1 , 
						                                         ( Griffon.Models.GachaResult obj ) =>
						                                         {
							Griffon.Models.GachaModel.Get().PremiumGachaProduction.Play(obj);
							});
					} ,
					null
				);
			} , 
			()=>
			{
				GotoCPShop();
			} );
	}
	
	/// <summary>
	/// SRガチャ単発
	/// </summary>
	/// <param name="go"></param>
	private void OnDrawAtSRTicket( GameObject go )
	{
		// If the ticket item has no table entry, the handler returns before any dialog opens.
		GriffonData.StackItem data = StackedItemTableHelper.GetStackItem( (int)Solleren.Griffon.Network.STACKED_ITEM_CODE.KAKUSEI_TICKET );
		if( data == null )
			return;
		
		// The SR ticket lottery is PremiumSelect + 2, the same entry UpdateMenu uses for
		// srTicketPriceLabel and for locking this button. String 63/1005 shows the ticket name,
		// the cost and the lottery name.
		GriffonData.LotteryData lottery_data = LotteryTableHelper.GetLotteryData( Griffon.Models.GachaModel.Get().PremiumSelect + 2 );
		CommonDialog.Open_OkCancel( string.Format( StringTableHelper.GetStringData( 63 , 1005 ) , data.name , lottery_data.cost , lottery_data.name ) ,
			()=> 
			{
				// The draw uses the same +2 lottery ID that the dialog just priced, so the
				// confirmed cost matches what is drawn.
				Griffon.Models.GachaModel.DrawPremiumLotAtTicket( Griffon.Models.GachaModel.Get().PremiumSelect + 2 , 1 , 
					( Griffon.Models.GachaResult obj ) =>
					{
						Griffon.Models.GachaModel.Get().PremiumGachaProduction.Play(obj);
					});
			} ,
			null
		);
	}

	/// <summary>
	/// ガチャ単発の際、規定枚数のチケットがあればチケットで、なければCPでガチャを行う。
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	private void OnOnceDrawAtTicket( GameObject gameobject )
	{
		// During the tutorial draw, PremiumSelect is ignored and the lottery is chosen from the
		// selected character's job category instead.
		if( Griffon.Models.TutorialProgressionModel.IsDuringLot )
		{
			// This is the fallback job, kept when the category is null or matches none of the
			// three cases below.
			Solleren.Griffon.Network.JOB jobType = Solleren.Griffon.Network.JOB.LORD_GALLIARD_MASTER;
			
			Solleren.Griffon.Network.JOB_CATEGORY? job_cate = Griffon.Models.UserInfoModel.Get().GetSelectedCharacter().JobCategory;
			if( job_cate != null )
			{
				switch( ( Solleren.Griffon.Network.JOB_CATEGORY )job_cate )
				{
				case Solleren.Griffon.Network.JOB_CATEGORY.LORD_GALLIARD:
					jobType = Solleren.Griffon.Network.JOB.LORD_GALLIARD_MASTER;
					break;
				case Solleren.Griffon.Network.JOB_CATEGORY.WIZARD:
					jobType = Solleren.Griffon.Network.JOB.WIZARD_MASTER;
					break;
				case Solleren.Griffon.Network.JOB_CATEGORY.ENCHANTER_ALCHEMIST:
					jobType = Solleren.Griffon.Network.JOB.ENCHANTER_ALCHEMIST_MASTER;
					break;
				}
			}

			// The ID is the base 40500001 plus a per-job offset. UpdateMenuTutorial uses the same
			// base with ConvJobCategoryToGachaID, so both conversions must land on the same
			// lottery for the shown price to match the draw.
			int premiumGachaID = 40500001 + LotteryTableHelper.ConvJobGachaID( jobType );

			Griffon.Models.GachaModel.DrawPremiumLotAtTicket( premiumGachaID, 1, ( Griffon.Models.GachaResult obj ) => {
				Griffon.Models.GachaModel.Get().PremiumGachaProduction.Play( obj );
			} );
		}
		else
		{
			// Outside the tutorial this uses PremiumSelect + 1. UpdateMenu compares that entry's
			// cost with the NORMAL_TICKET count to decide whether this button is visible.
			Griffon.Models.GachaModel.DrawPremiumLotAtTicket( Griffon.Models.GachaModel.Get().PremiumSelect + 1, 1, ( Griffon.Models.GachaResult obj ) => {

				Griffon.Models.GachaModel.Get().PremiumGachaProduction.Play( obj );
			
			} );
		}
	}
	
	/// <summary>
	/// CP購入
	/// </summary>
	/// <param name="go"></param>
	private void OnBuyCp( GameObject go )
	{
		GotoCPShop();
	}
	
	/// <summary>
	/// 購入履歴ボタン on 押下
	/// </summary>
	/// <param name="go"></param>
	private void OnBuyingHistory( GameObject go )
	{
		// The history window is created or reused by WindowIndex and opened without any setup.
		WindowManager.PerformedToCreateAndWindow<UIGachaBuyingHistory>((wnd)=>
		{
			WindowBase.OpenWnd(wnd);
		},Window.WindowIndex.GachaBuyingHistory);
	}
	
	/// <summary>
	/// ラインナップ ボタン on 押下
	/// </summary>
	/// <param name="go"></param>
	private void OnLotLineup( GameObject go )
	{
		// The lineup opens on the current PremiumSelect with the rate button enabled; the rare
		// gacha lineup turns that button off.
		WindowManager.PerformedToCreateAndWindow<UIGachaLineup>((wnd)=>
		{
			wnd.LotteryID = Griffon.Models.GachaModel.Get().PremiumSelect;
			wnd.EnableRateButton = true;
			WindowBase.OpenWnd(wnd);
		},Window.WindowIndex.GachaLineupList);
	}
	
	/// <summary>
	/// Position の選択 on 押下
	/// </summary>
	/// <param name="go"></param>
	private void OnPositionSelection( GameObject go )
	{
		// The position selector is opened with both the mix and accessory options enabled.
		WindowManager.PerformedToCreateAndWindow<UIGachaLineupSelectPosition>((wnd)=>
		{
			wnd.IsEnableMix = true;

			wnd.IsEnableAccessory = true;
			WindowBase.OpenWnd(wnd);
		},Window.WindowIndex.GachaLineupSelectPosition);
	}
	
	/// <summary>
	/// Job の選択 on 押下
	/// </summary>
	/// <param name="go"></param>
	private void OnJobSelection( GameObject go )
	{
		WindowManager.PerformedToCreateAndWindow<UIGachaLineupSelectJob>((wnd)=>
		{
			WindowBase.OpenWnd(wnd);
		},Window.WindowIndex.GachaLineupSelectJob);
	}

	/// <summary>
	/// CPショップへ移動する
	/// </summary>
	private void GotoCPShop()
	{
		// The shop opens on the CP list. Its close hook is replaced so that leaving the CP list
		// brings the player back to the premium gacha tab.
		GameMainObject.GoToShop((shop)=>
		{
			shop.OnCpShopListClose = ( _shop )=>
			{
				// The gacha menu is requested before _shop.Close() runs, and its display type is
				// set before OpenWnd so it opens on the premium tab.
				UIGachaMenu.Get((gacha)=>
				{
					gacha.displayType = UIGachaMenu.GachaDisplayType.PremiumGacha;
					WindowBase.OpenWnd(gacha);
				});
				_shop.Close();
			};

			shop.DisplayType = UIShopMenu.ShopDisplayType.CpList;
			WindowBase.OpenWnd(shop);
		});
	}

	/// <summary>
	/// オファー Button on 押下
	/// </summary>
	private void OnOffer()
	{
		// The offer request goes to NoahHandle; Open shows this button only when IsValidOffer is
		// true.
		GameMainObject.GetInstance().NoahHandle.RequestOfferOpen();
	}

	//===========================================================================
	// inspector.
	//===========================================================================
	/// ガチャSR確定無しボタン
	[SerializeField] private GameButton onceCpGachaButton;

	/// ガチャSR確定有りボタン
	[SerializeField] private GameButton onceTicketGachaButton;

	/// ガチャSRチケットボタン
	[SerializeField] private GameButton srTicketGachaButton;

	/// ガチャ連続ボタン
	[SerializeField] private GameButton continuousGachaButton;

	/// オファーボタン
	[SerializeField] private GameButton offerButton;

	/// ガチャSR確定無しラベル
	[SerializeField] private UILabel onceCpPriceLabel;

	/// ガチャSR確定有りラベル
	[SerializeField] private UILabel onceTicketPriceLabel;

	/// ガチャSRチケットラベル
	[SerializeField] private UILabel srTicketPriceLabel;

	/// ガチャ連続ラベル
	[SerializeField] private UILabel continuousPriceLabel;

	/// CPラベル
	[SerializeField] private UILabel cpLabel;
	
	/// 必要チケット枚数ラベル
	[SerializeField] private UILabel ticketCountLabel;

	/// SRチケット枚数ラベル
	[SerializeField] private UILabel srTicketCountLabel;

	/// 所持数ラベル
	[SerializeField] private UILabel warehouseCountLabel;

	/// 確率バフ数
	[SerializeField] private UILabel premiumBonusLabel;

	/// キャンペーン中に出すサインのオブジェクト
	[SerializeField] private GameObject campaignSignObj;

	/// 確率バフ発生中表示オブジェクト
	[SerializeField] private GameObject premiumBonusObj;

	/// 確率バフ非発生中表示オブジェクト
	[SerializeField] private GameObject premiumNoBonusObj;

	/// 11連目SR確定オブジェクト
	[SerializeField] private GameObject fixednessSrObj;

	/// バナー
	[SerializeField] private UIPremiumGachaBanner[] banners;

	/// 選択しているJobのアイコン
	[SerializeField] private UISprite selectedJobSprite;

	/// 選択しているJobのアイコン ( Sub )
	[SerializeField] private UISprite selectedJobSubSprite;

	/// 選択しているPositionのアイコン
	[SerializeField] private UISprite selectedPositionSprite;

	/// 選択しているPositionの文字画像アイコン
	[SerializeField] private UISprite selectedPositionFontSprite;

	/// プレミアムガチャメニュー
	[SerializeField] private WindowBase premiumMenuWnd;

	//===========================================================================
	// MonoBehaviour functions.
	//===========================================================================
	/// <summary>
	/// Awake
	/// </summary>
	void Awake()
	{
		// ウィンドウの Open/Closeのアクションに入れる
		premiumMenuWnd.ActionOnOpened += (wnd) => {
			// The enter event is hooked to the child window's open action and the exit event to
			// its close action, so the events follow premiumMenuWnd and not this component.
			EventTriggerExtensions.Event_Gacha_Enter_PremiumGacha( new EventTrigger() );
		};
		premiumMenuWnd.ActionOnClosed += (wnd) => {
			EventTriggerExtensions.Event_Gacha_Exit_PremiumGacha( new EventTrigger() );
		};

		// The child window starts inactive; Open is what shows it, through WindowBase.OpenWnd.
		premiumMenuWnd.gameObject.SetActive( false );
		// Banners stay hidden until UpdateBanner opens the one that matches the selected job.
		HideBunner();	// バナーを隠しておく。
	}

	/// <summary>
	/// バナーを隠す
	/// </summary>
	private void HideBunner()
	{
		// The banners are deactivated directly here, while Close and UpdateBanner go through
		// WindowBase.CloseWnd.
		foreach( UIPremiumGachaBanner banner in banners )
		{
			banner.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// 開く
	/// </summary>
	public override void Open()
	{
		// ManageOpen runs first, then every view is refreshed before premiumMenuWnd opens, so the
		// window appears with current prices and icons.
		this.ManageOpen();

		Griffon.Models.GachaModel gachaModel = Griffon.Models.GachaModel.Get();
		this.UpdateBanner( gachaModel );
		this.UpdateSelectedLineup( gachaModel );
		this.UpdateMenu( gachaModel );
		WindowBase.OpenWnd( premiumMenuWnd );

		// オファーボタンの状態を更新する
		offerButton.gameObject.SetActive( GameMainObject.GetInstance().NoahHandle.IsValidOffer() );

		// ガチャ演出の Event発生 開始( Loop Eventにする )
		Griffon.Models.GachaModel.Get().PremiumGachaProduction.Loop();
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		// プレミアムメニューに関わる処理を終わらせる

		// ガチャ演出の Event終了。
		Griffon.Models.GachaModel.Get().PremiumGachaProduction.Stop();

		// 子ウィンドウを閉じる
		WindowManager.Close( Window.WindowIndex.GachaLineupSelectJob );
		// Both selection windows opened from this menu are closed before the menu's own child
		// window.
		WindowManager.Close( Window.WindowIndex.GachaLineupSelectPosition );

		// プレミアムガチャメニューを閉じる
		WindowBase.CloseWnd( premiumMenuWnd );

		// バナー
		foreach(UIPremiumGachaBanner banner in banners)
		{
			// Every banner is closed, whether or not UpdateBanner opened it.
			WindowBase.CloseWnd( banner );
		}

		// ManageClose runs last, after the production loop is stopped and all child windows are
		// closed.
		ManageClose();
	}
	
	/// <summary>
	/// チケットなどを検知して ON～OFF
	/// </summary>
	void OnEnable()
	{
		// These subscriptions are paired with the unsubscriptions in OnDisable; both must change
		// together so the models never call a disabled menu.
		Griffon.Models.UserInfoModel.Get().OnChange += UpdateUserInfo;
		Griffon.Models.GachaModel.Get().OnChangeLineupSelect += OnChangeLineupSelect;
	}
	
	/// <summary>
	/// チケットなどを検知して Off
	/// </summary>
	protected override void OnDisable()
	{
		// Removes the same handlers OnEnable added, before the base class's OnDisable runs.
		Griffon.Models.UserInfoModel.Get().OnChange -= UpdateUserInfo;
		Griffon.Models.GachaModel.Get().OnChangeLineupSelect -= OnChangeLineupSelect;

		base.OnDisable();
	}

	//===========================================================================
	// original functions.
	//===========================================================================
	/// <summary>
	/// ラインナップ選択情報に変化がかかったきの通知
	/// </summary>
	private void OnChangeLineupSelect( Griffon.Models.GachaModel model )
	{
		// Banners and icons use the model passed in, while UpdateMenu reads the singleton again.
		this.UpdateBanner( model );
		this.UpdateSelectedLineup( model );
		this.UpdateMenu( Griffon.Models.GachaModel.Get() );
	}

	/// <summary>
	/// ユーザ情報に変化がかかったきの通知
	/// </summary>
	private void UpdateUserInfo( Griffon.Models.UserInfoModel model )
	{
		// Any user info change rebuilds the whole menu, including CP, ticket counts and button
		// states.
		UpdateMenu( Griffon.Models.GachaModel.Get() );
	}

	/// <summary>
	/// メニューの更新
	/// </summary>
	private void UpdateMenu( Griffon.Models.GachaModel gacha_model )
	{
		// The tutorial has its own layout and locks, so the normal pricing below is skipped
		// entirely.
		if( Griffon.Models.TutorialProgressionModel.IsDuringLot )
		{
			this.UpdateMenuTutorial();
			return;
		}

		Griffon.Models.UserInfoModel user_info_model = Griffon.Models.UserInfoModel.Get();

		// With PremiumSelect = N, the menu reads N (CP single), N + 10 (continuous), N + 1 (ticket
		// single) and N + 2 (SR ticket).
		int lotID = gacha_model.PremiumSelect;
		GriffonData.LotteryData rowAndJobData = LotteryTableHelper.GetLotteryData( lotID );
		GriffonData.LotteryData jobData = LotteryTableHelper.GetLotteryData( lotID + 10 );
		GriffonData.LotteryData ticketData = LotteryTableHelper.GetLotteryData( lotID + 1 );
		GriffonData.LotteryData srTicketData = LotteryTableHelper.GetLotteryData( lotID + 2 );

		int cp = user_info_model.Cp;

		// Normal tickets pay for the ticket single draw, and KAKUSEI tickets pay for the SR draw.
		int useTicket = Griffon.Models.StackItemModel.Get().GetInfo( Solleren.Griffon.Network.STACKED_ITEM_CODE.NORMAL_TICKET ).Count;
		int useSRTicket = Griffon.Models.StackItemModel.Get().GetInfo( Solleren.Griffon.Network.STACKED_ITEM_CODE.KAKUSEI_TICKET ).Count;
		// The campaign price applies only when FirstMixLotteryPrice has a value and the continuous
		// entry is flagged isBonus. It also controls campaignSignObj.
		bool isConstantAchievementBonus = user_info_model.FirstMixLotteryPrice != null && jobData.isBonus;

		// label
		onceCpPriceLabel.text = rowAndJobData.cost.ToString();
		srTicketPriceLabel.text = srTicketData.cost.ToString();
		if( isConstantAchievementBonus )
		{
			// The continuous label then shows FirstMixLotteryPrice instead of the table cost.
			continuousPriceLabel.text = user_info_model.FirstMixLotteryPrice.Value.ToString();	// 割引後の価格
		}
		else
		{
			continuousPriceLabel.text = jobData.cost.ToString();
		}
		onceTicketPriceLabel.text = ticketData.cost.ToString();
		ticketCountLabel.text = useTicket.ToString();
		srTicketCountLabel.text = useSRTicket.ToString();

		// ボタンの状態
		bool isOnceTicketButton = ticketData.cost <= useTicket;
		// Only one single-draw button is visible at a time. With a ticket cost of 10, owning 10
		// tickets shows the ticket button and owning 9 shows the CP button.
		onceTicketGachaButton.gameObject.SetActive( isOnceTicketButton );
		onceCpGachaButton.gameObject.SetActive( !isOnceTicketButton );
		// Both CP buttons are unlocked explicitly here, because UpdateMenuTutorial locks them.
		onceCpGachaButton.SetButtonLock( false );
		continuousGachaButton.SetButtonLock( false );
		// The SR button stays visible but is locked when owned KAKUSEI tickets are fewer than the
		// +2 entry's cost.
		srTicketGachaButton.SetButtonLock(useSRTicket < srTicketData.cost);
		
		cpLabel.text = cp.ToString();

		this.campaignSignObj.SetActive( isConstantAchievementBonus );
		// The guaranteed-SR marker follows isBonus alone, with or without the campaign price.
		this.fixednessSrObj.SetActive( jobData.isBonus );

		// Premium probability bonus display is shared with other menus through the static
		// UpdateProbabilityBonus.
		UpdateProbabilityBonus( gacha_model.PremiumProbabilityBonus, this.premiumBonusObj, this.premiumNoBonusObj, this.premiumBonusLabel );

		// 所持数
		UIGachaMenu.UpdateInventory( warehouseCountLabel );
	}

	/// <summary>
	/// メニューの更新 (チュートリアル用)
	/// </summary>
	private void UpdateMenuTutorial()
	{
		Griffon.Models.UserInfoModel user_info_model = Griffon.Models.UserInfoModel.Get();
		Griffon.Models.GachaModel gacha_model = Griffon.Models.GachaModel.Get();

		Solleren.Griffon.Network.JOB_CATEGORY jobCategory = CharacterInfoExtensions.JobCategory( Griffon.Models.UserInfoModel.Get().GetSelectedCharacter() );
		// The same base and job offset as the tutorial draw in OnOnceDrawAtTicket, so the price
		// shown matches the lottery drawn.
		int premiumGachaID = 40500001 + LotteryTableHelper.ConvJobCategoryToGachaID( jobCategory );

		int lotID = gacha_model.PremiumSelect;
		GriffonData.LotteryData rowAndJobData = LotteryTableHelper.GetLotteryData( lotID );
		GriffonData.LotteryData jobData = LotteryTableHelper.GetLotteryData( lotID + 10 );
		GriffonData.LotteryData premiumGachaData = LotteryTableHelper.GetLotteryData( premiumGachaID );
		GriffonData.LotteryData srTicketData = LotteryTableHelper.GetLotteryData( lotID + 2 );

		int cp = user_info_model.Cp;

		// In the tutorial the ticket count is TRANSFER_TICKET plus NORMAL_TICKET; for example, 1
		// and 2 give 3.
		int useTicket = Griffon.Models.StackItemModel.Get().GetInfo( Solleren.Griffon.Network.STACKED_ITEM_CODE.TRANSFER_TICKET ).Count;
		int useSRTicket = Griffon.Models.StackItemModel.Get().GetInfo( Solleren.Griffon.Network.STACKED_ITEM_CODE.KAKUSEI_TICKET ).Count;
		useTicket += Griffon.Models.StackItemModel.Get().GetInfo( Solleren.Griffon.Network.STACKED_ITEM_CODE.NORMAL_TICKET ).Count;

		// label
		onceCpPriceLabel.text = rowAndJobData.cost.ToString();
		continuousPriceLabel.text = jobData.cost.ToString();
		onceTicketPriceLabel.text = premiumGachaData.cost.ToString();
		srTicketPriceLabel.text = srTicketData.cost.ToString();
		ticketCountLabel.text = useTicket.ToString();
		srTicketCountLabel.text = useSRTicket.ToString();

		// ボタンの状態
		bool isOnceTicketButton = premiumGachaData.cost <= useTicket;
		// The ticket button appears only when the combined count covers the tutorial lottery's
		// cost; otherwise the locked CP button shows.
		onceTicketGachaButton.gameObject.SetActive( isOnceTicketButton );
		onceCpGachaButton.gameObject.SetActive( !isOnceTicketButton );
		// All three paid buttons are locked, so in the tutorial only the ticket single draw can be
		// used.
		onceCpGachaButton.SetButtonLock( true );
		continuousGachaButton.SetButtonLock( true );
		srTicketGachaButton.SetButtonLock( true );

		cpLabel.text = cp.ToString();

		this.campaignSignObj.SetActive( false );
		// Both bonus indicators are hidden in the tutorial, instead of being set through
		// UpdateProbabilityBonus.
		this.premiumBonusObj.SetActive( false );
		this.premiumNoBonusObj.SetActive( false );
		this.fixednessSrObj.SetActive( jobData.isBonus );

		// 所持数
		UIGachaMenu.UpdateInventory( warehouseCountLabel );
	}

	/// <summary>
	/// バナーの更新
	/// </summary>
	private void UpdateBanner( Griffon.Models.GachaModel model )
	{
		Solleren.Griffon.Network.JOB selectJob = model.LineupJobSelect;

		foreach( UIPremiumGachaBanner banner in banners )
		{
			// A banner opens only when its TargetJob equals LineupJobSelect, and every other
			// banner is closed; several banners with the same job would all open.
			if( banner.TargetJob == selectJob )
			{
				WindowBase.OpenWnd(banner);
			}
			else
			{
				WindowBase.CloseWnd(banner);
			}
		}
	}

	/// <summary>
	/// 選択しているラインナップ関連の更新
	/// </summary>
	private void UpdateSelectedLineup( Griffon.Models.GachaModel model )
	{
		// The job icon and the main/sub marker come from the job selection, and the socket icons
		// come from the position selection.
		UpdateSelectedJobIcon( model.LineupJobSelect, model.LineupPositionSub, this.selectedJobSprite, this.selectedJobSubSprite );
		UpdateSelectedPositionIcon( model.LineupPositionSelect, this.selectedPositionSprite, this.selectedPositionFontSprite );
	}

	/// <summary>
	/// ソケットジョブ必殺技ラインナップ画像設定
	/// </summary>
	public static void UpdateSelectedJobIcon( Solleren.Griffon.Network.JOB job, bool sub, UISprite jobSprite, UISprite jobSubSprite )
	{
		// job
		jobSprite.spriteName = "job" + ((int)job);

		// main / sub
		jobSubSprite.spriteName = ((sub == true) ? "sub_icon" : "main_icon");
		// Only the main/sub sprite is resized to its new image; the job sprite keeps its current
		// size.
		jobSubSprite.MakePixelPerfect();
	}

	/// <summary>
	/// ソケットジョブ必殺技ラインナップ画像設定
	/// </summary>
	public static void UpdateSelectedPositionIcon( int position, UISprite positionSprite, UISprite positionFontSprite )
	{
		// position 何か設定する image ファイル名に依存
		switch( position )
		{
			// Each known position code maps to a pair of sprite names. Any other value leaves both
			// sprites unchanged, but the font sprite is still resized.
			case 200000: /* 2 */ positionSprite.spriteName = "socket_3"; positionFontSprite.spriteName = "socket_3_font"; break;
			case 100000: /* 1 */ positionSprite.spriteName = "socket_1"; positionFontSprite.spriteName = "socket_1_font"; break;
			case 300000: /* 3 */ positionSprite.spriteName = "socket_6"; positionFontSprite.spriteName = "socket_6_font"; break;
			case 400000: /* 4 */ positionSprite.spriteName = "socket_9"; positionFontSprite.spriteName = "socket_9_font"; break;
			case 500000: /* 5 */ positionSprite.spriteName = "socket_10"; positionFontSprite.spriteName = "socket_10_font"; break;
			case 600000: /* 6 */ positionSprite.spriteName = "socket_50"; positionFontSprite.spriteName = "socket_50_font"; break;
			case 900000: /* 9 */ positionSprite.spriteName = "mix"; positionFontSprite.spriteName = "mix_font"; break;
		}

		positionFontSprite.MakePixelPerfect();
	}

	/// <summary>
	/// 確率バフ発生の有無で、表示を切り替える
	/// </summary>
	/// <param name="bonus">Bonus.</param>
	/// <param name="bonus_obj">Bonus object.</param>
	/// <param name="nobonus_obj">Nobonus object.</param>
	/// <param name="bonus_label">Bonus label.</param>
	public static void UpdateProbabilityBonus( int bonus, GameObject bonus_obj, GameObject nobonus_obj, UILabel bonus_label )
	{
		// バーストレアが出易くなるとき
		bonus_obj.SetActive( bonus != 1 );
		// A bonus of 1 means no bonus. Any other value, including 0, shows the bonus object; for
		// example, 2 activates bonus_obj and hides nobonus_obj.
		nobonus_obj.SetActive( bonus == 1 );
		// The label is formatted with the bonus value even when its object is hidden.
		bonus_label.text = string.Format( StringTableHelper.GetStringData( 63 , 48 ),bonus );
	}
}
