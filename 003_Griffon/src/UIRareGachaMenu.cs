using UnityEngine;

/// <summary>
/// レアガチャ
/// </summary>
public class UIRareGachaMenu : WindowBase
{
	/// <summary>
	/// This is 0 when a bulk draw is not possible, otherwise 2 to 10.
	/// </summary>
	private int togetherCount;		// チェーンガチャ有効時、引ける回数

	/// <summary>
	/// 開く
	/// </summary>
	public override void Open()
	{
		// The menu is filled right after the base open, so counts are current when shown.
		base.Open();
		this.UpdateMenu();
	}
	
	/// <summary>
	/// 開かれた際の通知
	/// </summary>
	protected override void Opened()
	{
		// The production loop and enter event start only once the window has finished opening.
		base.Opened();

		// ガチャ演出の Event発生 開始( Loop Eventにする )
		Griffon.Models.GachaModel.Get().RareGachaProduction.Loop();

		//RareGachaを開いたときのイベント送出
		EventTriggerExtensions.Event_Gacha_Enter_RareGacha( new EventTrigger() );
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		// ガチャ演出の Event終了。
		Griffon.Models.GachaModel.Get().RareGachaProduction.Stop();

		// The exit event is sent after the base close, and the production stops before it.
		base.Close();

		//RareGachaを閉じたときのイベント送出
		EventTriggerExtensions.Event_Gacha_Exit_RareGacha( new EventTrigger() );
	}

	/// <summary>
	/// チケットなどを検知して ON～OFF
	/// </summary>
	void OnEnable()
	{
		// This is removed again in OnDisable so that repeated enables don't stack handlers.
		Griffon.Models.StackItemModel.Get().OnChange += this.UpdateStackItem;
	}
	
	/// <summary>
	/// チケットなどを検知して Off
	/// </summary>
	protected override void OnDisable()
	{
		Griffon.Models.StackItemModel.Get().OnChange -= this.UpdateStackItem;

		base.OnDisable();
	}

	/// <summary>
	/// 所持スタックアイテムに変化が起きた際の通知
	/// </summary>
	/// <param name="model">Model.</param>
	void UpdateStackItem( Griffon.Models.StackItemModel model )
	{
		this.UpdateMenu();
	}

	/// <summary>
	/// メニューの更新
	/// </summary>
	private void UpdateMenu()
	{
		Griffon.Models.StackItemModel stackModel = Griffon.Models.StackItemModel.Get();
		// Lot 20000000 is the same lot used by both draws and the lineup.
		GriffonData.LotteryData lotteryData = LotteryTableHelper.GetLotteryData( 20000000 );
		
		// ユーザー所有レアメダル数
		int rareMedal = stackModel.GetInfo( Solleren.Griffon.Network.STACKED_ITEM_CODE.RARE_MEDAL ).Count;
		// The bulk count is owned medals divided by price, floored and capped at 10. For example,
		// 35 medals at price 3 gives 11, then 10. At 5 medals it gives 1, which becomes 0.
		int rarePrice = lotteryData.cost;
		
		// まとめ引き回数計算
		togetherCount = Mathf.Min( rareMedal / rarePrice, 10 );

		// Affording only one draw does not enable the bulk draw. At least two are needed.
		if ( togetherCount < 2 ) {
			togetherCount = 0;
		}

		togetherLabel.text = togetherCount.ToString();
		togetherLabel.enabled = ( 0 < togetherCount );
		togetherPartSprite.enabled = ( 0 < togetherCount );
		oncePriceLabel.text = lotteryData.cost.ToString();
		// For example, price 3 times count 10 gives 30.
		togetherPriceLabel.text = ( rarePrice * togetherCount ).ToString();
		
		// ボタンの状態
		onceGachaButton.SetButtonLock( rareMedal < rarePrice );
		// The bulk button is locked whenever the count is reset to 0.
		togetherGachaButton.SetButtonLock( togetherCount == 0 );
		
		pointLabel.text = rareMedal.ToString();
		
		UIGachaMenu.UpdateInventory( warehouseCountLabel );
	}

	/// <summary>
	/// レアガチャ排出 単発
	/// </summary>
	/// <param name="gameobject">Gameobject</param>
	private void OnOnceDraw( GameObject gameobject )
	{
		Griffon.Models.GachaModel.DrawRareLot( 20000000, 1, ( Griffon.Models.GachaResult obj ) => {
						
			Griffon.Models.GachaModel.Get().RareGachaProduction.Play( obj );

		} );
	}

	/// <summary>
	/// レアガチャ排出 チェーンガチャ有効化
	/// </summary>
	/// <param name="gameobject">Gameobject</param>
	private void OnTogetherDraw( GameObject gameobject )
	{
		// This uses the count from the last UpdateMenu, which reruns whenever stack items change.
		Griffon.Models.GachaModel.DrawRareLot( 20000000, togetherCount, ( Griffon.Models.GachaResult obj ) => {
			
			Griffon.Models.GachaModel.Get().RareGachaProduction.Play( obj );

		} );
	}

	/// <summary>
	/// 購入履歴ボタン 押下
	/// </summary>
	/// <param name="gameobject">Gameobject</param>
	private void OnBuyingHistory( GameObject gameobject )
	{
		WindowManager.PerformedToCreateAndWindow<UIGachaBuyingHistory>((wnd)=>
		{
			WindowBase.OpenWnd(wnd);
		},Window.WindowIndex.GachaBuyingHistory);
	}
	
	/// <summary>
	/// ラインナップ ボタン 押下
	/// </summary>
	/// <param name="gameobject">Gameobject</param>
	private void OnLotLineup( GameObject gameobject )
	{
		WindowManager.PerformedToCreateAndWindow<UIGachaLineup>((wnd)=>
		{
			wnd.LotteryID = 20000000;
			wnd.EnableRateButton = false;
			WindowBase.OpenWnd(wnd);
		},Window.WindowIndex.GachaLineupList);
	}

	//===========================================================================
	// private member.
	//==========================================================================
	
	/// <summary>
	/// ガチャ単発ボタン
	/// </summary>
	[SerializeField] private GameButton onceGachaButton;

	/// <summary>
	/// チェーンガチャ時回数ラベル
	/// </summary>
	[SerializeField] private UILabel togetherLabel;
	/// <summary>
	/// チェーンガチャ時回数素材
	/// </summary>
	[SerializeField] private UISprite togetherPartSprite;

	/// <summary>
	/// 単発支払いジェムラベル
	/// </summary>
	[SerializeField] private UILabel oncePriceLabel;
	/// <summary>
	/// チェーンガチャ支払いジェムラベル
	/// </summary>
	[SerializeField] private UILabel togetherPriceLabel;

	/// <summary>
	/// チェーンガチャボタン
	/// </summary>
	[SerializeField] private GameButton togetherGachaButton;

	/// <summary>
	/// レアメダル所持枚数
	/// </summary>
	[SerializeField] private UILabel pointLabel;		

	/// <summary>
	/// 所持数ラベル
	/// </summary>
	[SerializeField] private UILabel warehouseCountLabel;
}
