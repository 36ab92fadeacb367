/*
 * Hosts the gacha screen: a top view plus one sub-menu per gacha kind, shown one at a time
 * together with a shared sign window. displayType records the current kind. OpenByType loads a
 * sub-menu on demand, caches it in its field and closes the rest through CloseTheOtherDisplay,
 * whose array order mirrors the GachaDisplayType values. While enabled, the menu listens to four
 * production objects in GachaModel: it hides everything when one starts and reopens the current
 * kind when it finishes. Close hides all parts and force-stops those same productions.
 */
using UnityEngine;

/// <summary>
/// ガチャのメインメニュー.
/// </summary>
public class UIGachaMenu : WindowBase
{
	/// <summary>
	/// ガチャのメニュー表示追加用 サイン.
	/// </summary>
	[SerializeField]
	private WindowBase sign = null;

	/// <summary>
	/// ガチャTOP表示.
	/// </summary>
	[SerializeField]
	private UIGachaTop top = null;

	/// <summary>
	/// 無料ガチャメニュー.
	/// </summary>
	private UIFreeGachaMenu freeGacha = null;
	
	/// <summary>
	/// レアガチャメニュー.
	/// </summary>
	private UIRareGachaMenu rareGacha = null;
	
	/// <summary>
	/// プレミアムガチャメニュー.
	/// </summary>
	private UIPremiumGachaMenu premiumGacha = null;
	
	/// <summary>
	/// ガチャイベントーメニュー.
	/// </summary>
	private UIEventGachaMenu eventGacha = null;
	
	/// <summary>
	/// 共鳴ガチャメニュー.
	/// </summary>
	private UISharedMonsterGachaMenu sharedMonsterGacha = null;
	
	/// <summary>
	/// 復刻ガチャメニュー.
	/// </summary>
	private UIReprintedGachaMenu reprintedGacha = null;

	/// <summary>
	/// EXイベントガチャメニュー.
	/// </summary>
	private UIExEventGachaMenu exEventGacha = null;

	/// <summary>
	/// 表示中のガチャの種別.
	/// </summary>
	public GachaDisplayType displayType = GachaDisplayType.Top;
	
	/// <summary>
	/// イベントガチャ系で選択した対象ガチャ.
	/// </summary>
	public GriffonData.LOTTERY_POSITION SelectedEventPosition { get; set; }
	
			
	/// <summary>
	/// ガチャBG表示項目.
	/// </summary>
	public enum GachaDisplayType
	{
		/// <summary>
		/// These values double as indexes into the window array in CloseTheOtherDisplay, so the two
		/// orders must match.
		/// </summary>
		Top =				0,
		FreeGacha =			1,
		RareGacha =			2,
		PremiumGacha =		3,
		EventGacha =		4, 
		SharedMonsterGacha = 5,
		ReprintedGacha =	6,
		ExEventGacha =		7,
	}

	/// <summary>
	/// Children start inactive, so none of the menu shows before Open.
	/// </summary>
	private void Awake()
	{
		// 起動時はOPENではない
		this.gameObject.SetActiveForChildren(false);
	}

	/// <summary>
	/// Only the free, rare, premium and event productions are hooked; the other kinds have no
	/// production subscription here.
	/// </summary>
	private void OnEnable()
	{
		// コールバック設定.
		Griffon.Models.GachaModel.Get().FreeGachaProduction.OnProductionEvent += this.OnProductionEvent;
		Griffon.Models.GachaModel.Get().RareGachaProduction.OnProductionEvent += this.OnProductionEvent;
		Griffon.Models.GachaModel.Get().PremiumGachaProduction.OnProductionEvent += this.OnProductionEvent;
		Griffon.Models.GachaModel.Get().EventGachaProduction.OnProductionEvent += this.OnProductionEvent;
	}

	/// <summary>
	/// Removes the same four handlers OnEnable added, so enabling and disabling repeatedly does not
	/// stack handlers.
	/// </summary>
	protected override void OnDisable()
	{
        // 破棄のコールバック設定.
        Griffon.Models.GachaModel.Get().FreeGachaProduction.OnProductionEvent -= this.OnProductionEvent;
        Griffon.Models.GachaModel.Get().RareGachaProduction.OnProductionEvent -= this.OnProductionEvent;
        Griffon.Models.GachaModel.Get().PremiumGachaProduction.OnProductionEvent -= this.OnProductionEvent;
        Griffon.Models.GachaModel.Get().EventGachaProduction.OnProductionEvent -= this.OnProductionEvent;

        base.OnDisable();
	}
	
	/// <summary>
	/// もう一度開く.
	/// </summary>
	public override void ReOpen()
	{
		// Reopening runs the full Open again, including the lineup reset and the enter event.
		this.Open();
	}
	
	/// <summary>
	/// 開く.
	/// </summary>
	public override void Open()
	{
		var shopModel = Griffon.Models.ShopModel.Get();
		shopModel.TalkType = Griffon.Models.ClerkTalkType.Gacha;
		
		// The lineup selection is kept only when returning to the premium gacha; any other kind
		// starts from a reset selection.
		if(this.displayType != GachaDisplayType.PremiumGacha)
		{
			Griffon.Models.GachaModel.Get().ResetLineupSelect();
		}
		
		ManageOpen();
		
		this.OpenByType(this.displayType);
		// The gacha feed is requested on every open.
		Griffon.Models.FeedModel.Get().RequestFeed(Griffon.Models.FeedFilterType.Gacha);

		// 開いたときのイベントトリガー
		EventTriggerExtensions.Event_Gacha_Enter(new EventTrigger());
	}

	/// <summary>
	/// ガチャプロダクションの終了時の開く処理.
	/// </summary>
	private void OpenByProductionFinish()
	{
		// Unlike Open, this skips the lineup reset, the feed request and the enter event, so a
		// finished production returns to the same view with its state kept.
		ManageOpen();
		
		this.OpenByType(this.displayType);
	}

	/// <summary>
	/// 機能別にガチャメニューを開く.
	/// </summary>
	/// <param name="type">機能の種別.</param>
	public void OpenByType(GachaDisplayType type)
	{
		switch(type)
		{
		case GachaDisplayType.Top:
			{
				this.CloseTheOtherDisplay(type);
				// The top view is a serialized reference, so it opens right away without loading.
				WindowBase.OpenWnd(this.top);
				WindowBase.OpenWnd(this.sign);
				break;
			}
		// Each other kind goes through WindowResourceAction with its cached field. The first
		// callback stores the component, and the second closes the other displays and opens this
		// one with the sign.
		case GachaDisplayType.FreeGacha:
			{
				// ガチャを開く.
				WindowGenerator.WindowResourceAction<UIFreeGachaMenu>
				(
					(component) => { this.freeGacha = component; },
					(component) =>
					{
						this.CloseTheOtherDisplay(type);
						WindowBase.OpenWnd(component);
						WindowBase.OpenWnd(this.sign);
					},
					this.freeGacha,
					Game.NewResources.ResourceID.FreeGachaMenu,
					this.gameObject
				);
				break;
			}
		case GachaDisplayType.RareGacha:
			{
				// ガチャを開く.
				WindowGenerator.WindowResourceAction<UIRareGachaMenu>
				(
					(component) => { this.rareGacha = component; },
					(component) =>
					{
						this.CloseTheOtherDisplay(type);
						WindowBase.OpenWnd(component);
						WindowBase.OpenWnd(this.sign);
					},
					this.rareGacha,
					Game.NewResources.ResourceID.RareGachaMenu,
					this.gameObject
				);
				break;
			}
		case GachaDisplayType.PremiumGacha:
			{
				// ガチャを開く.
				WindowGenerator.WindowResourceAction<UIPremiumGachaMenu>
				(
					(component) => { this.premiumGacha = component; },
					(component) =>
					{
						this.CloseTheOtherDisplay(type);
						WindowBase.OpenWnd(component);
						WindowBase.OpenWnd(this.sign);
					},
					this.premiumGacha,
					Game.NewResources.ResourceID.PremiumGachaMenu,
					this.gameObject
				);
				break;
			}
		case GachaDisplayType.EventGacha:
			{
				// ガチャを開く.
				WindowGenerator.WindowResourceAction<UIEventGachaMenu>
				(
					(component) => { this.eventGacha = component; },
					(component) =>
					{
						this.CloseTheOtherDisplay(type);
						WindowBase.OpenWnd(component);
						WindowBase.OpenWnd(this.sign);
					},
					this.eventGacha,
					Game.NewResources.ResourceID.Event1GachaMenu,
					this.gameObject
				);
				break;
			}
		case GachaDisplayType.SharedMonsterGacha:
			{
				// ガチャを開く.
				WindowGenerator.WindowResourceAction<UISharedMonsterGachaMenu>
				(
					(component) => { this.sharedMonsterGacha = component; },
					(component) =>
					{
						this.CloseTheOtherDisplay(type);
						WindowBase.OpenWnd(component);
						WindowBase.OpenWnd(this.sign);
					},
					this.sharedMonsterGacha,
					Game.NewResources.ResourceID.SharedMonsterGachaMenu,
					this.gameObject
				);
				break;
			}
		case GachaDisplayType.ReprintedGacha:
			{
				// ガチャを開く.
				WindowGenerator.WindowResourceAction<UIReprintedGachaMenu>
				(
					(component) => { this.reprintedGacha = component; },
					(component) =>
					{
						this.CloseTheOtherDisplay(type);
						WindowBase.OpenWnd(component);
						WindowBase.OpenWnd(this.sign);
					},
					this.reprintedGacha,
					Game.NewResources.ResourceID.ReprintedGachaMenu,
					this.gameObject
				);
				break;
			}
		case GachaDisplayType.ExEventGacha:
			{
				// ガチャを開く.
				WindowGenerator.WindowResourceAction<UIExEventGachaMenu>
				(
					(component) => 
					{ 
						// Tells the component its own display kind.
						this.exEventGacha = component; 
						this.exEventGacha.DisplayType = GachaDisplayType.ExEventGacha;
					},
					(component) =>
					{
						// SelectedEventPosition is read only when this callback runs, so it must
						// be set before OpenByType is called for this kind.
						component.TargetLotteryPosition = this.SelectedEventPosition;
						this.CloseTheOtherDisplay(type);
						WindowBase.OpenWnd(component);
						WindowBase.OpenWnd(this.sign);
					},
					this.exEventGacha,
					Game.NewResources.ResourceID.ExEvent1GachaMenu,
					this.gameObject
				);
				break;
			}
		}

		// displayType is assigned right after the request, not inside the callbacks, so it can
		// name a kind whose window is still loading.
		this.displayType = type;
	}

	/// <summary>
	/// ガチャ選択以外で一時閉じるガチャウィンドウ.
	/// </summary>
	private void CloseTheOtherDisplay(System.Nullable<GachaDisplayType> type)
	{
		// The order follows GachaDisplayType: index 0 is Top and index 7 is ExEventGacha.
		WindowBase[] windows = 
		{ 
			this.top, 
			this.freeGacha, 
			this.rareGacha, 
			this.premiumGacha,
			this.eventGacha, 
			this.sharedMonsterGacha, 
			this.reprintedGacha,
			this.exEventGacha
		};
		
		int cnt = 0;
		foreach(WindowBase window in windows)
		{
			// With a type, the counter walks the enum values and skips the matching window. For
			// RareGacha (2), top and free are closed, rare is left open and the rest are closed.
			// With null, every window is closed and the counter is not used.
			if(type != null)
			{
				if(type == (GachaDisplayType)cnt++)
				{
					continue;
				}
			}
			
			WindowBase.CloseWnd(window);
		}
	}
    
	//-----------------------------------------
	//ボタンイベント.
	
	/// <summary>
	/// 戻るボタンメソッド.
	/// </summary>
	/// <param name="gameobject">ボタンを押したオブジェクト.</param>
	private void OnBackButton(GameObject gameobject)
	{
		// 機能種別で戻り先を切り替える.
		switch(this.displayType)
		{
		case GachaDisplayType.Top:
			{
				// ガチャメニューを閉じて.
				GameMainObject.GoToHomeTop();
				break;
			}
		// Going back from a reprinted gacha opens the reprinted selection window and returns this
		// menu to Top.
		case GachaDisplayType.ReprintedGacha:
			{
				WindowManager.CreateAndOpen(Window.WindowIndex.ReprintedGachaSelect);
                OpenByType(GachaDisplayType.Top);
				break;
			}
		// Any other kind goes back to the top view inside this menu.
		default:
			{
				this.OpenByType(GachaDisplayType.Top);
				break;
			}
		}
	}

    /// <summary>
    /// 閉じるときの処理.
    /// </summary>
    public override void Close()
    {
		ManageClose();

		// 選択する機能の変更.
		CloseTheOtherDisplay(null);

		WindowBase.CloseWnd(this.sign);

		// 処理キャンセル.
		Griffon.Models.GachaModel gachaModel = Griffon.Models.GachaModel.Get();
		// Only the four productions hooked in OnEnable are stopped here.
		gachaModel.RareGachaProduction.MandatoryStop();
		gachaModel.FreeGachaProduction.MandatoryStop();
		gachaModel.PremiumGachaProduction.MandatoryStop();
		gachaModel.EventGachaProduction.MandatoryStop();

		EventTriggerExtensions.Event_Gacha_Exit(new EventTrigger());
	}

	/// <summary>
	/// 所持数を格納・更新.
	/// </summary>
	public static void UpdateInventory(UILabel warehouseCountLabel)
	{
		int cap = Griffon.Models.UserInfoModel.Get().InventorySize;
		int count = Griffon.Models.ItemInventoryModel.Get().EquipItemList.Count;

		// A full inventory uses a different string. With capacity 100, 100 items reach the cap and
		// use string 43, while 99 items use 14. Both strings are formatted with the count first,
		// then the capacity.
		int str = (cap <= count) ? 43 : 14;

		warehouseCountLabel.text = string.Format(StringTableHelper.GetStringData(63, (uint)str), count, cap);
	}

	/// <summary>
	/// ガチャのベースを開く処理.
	/// </summary>
	/// <param name="action">開いた後に呼ばれる関数.</param>
	public static void Get(System.Action<UIGachaMenu> action)
	{
		// The action runs on the window that WindowManager provides for the gacha menu index.
		WindowManager.PerformedToCreateAndWindow<UIGachaMenu>(
			(window) => action(window),
			Window.WindowIndex.GachaMenu);
	}

	/// <summary>
	/// プロダクションからのコールバック
	/// </summary>
	private void OnProductionEvent(string result)
	{
		// Start hides every sub-menu and the sign while a production plays.
		if (result.CompareTo("Start") == 0)
		{// 開始時に呼ばれます.
			// 選択する機能の変更.
			this.CloseTheOtherDisplay(null);

			// サインを非表示にする
			WindowBase.CloseWnd(this.sign);
			return;
		}
		// Finish reopens whichever kind displayType holds; any other string is ignored.
		if(result.CompareTo("Finish") == 0)
		{// 終了時に呼ばれます.
			this.OpenByProductionFinish();
			return ;
		}
	}
}
