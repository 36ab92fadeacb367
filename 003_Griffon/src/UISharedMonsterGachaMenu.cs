using UnityEngine;
using Griffon;
using Griffon.Models;
using GriffonData;

/// <summary>
/// Medal-paid draw; the lottery ID is this base plus the medal item code.
/// </summary>
public class UISharedMonsterGachaMenu : WindowBase
{
	/// <summary>
	/// 共有モンスターガチャの抽選ID基準値
	/// </summary>
	private const int ShareMonsterLotteryID = 60000000;

	/// <summary>
	/// 倉庫が満杯の場合の文字列キー
	/// </summary>
	private const int StringKeyWarehouseIsFull = 43;

	/// <summary>
	/// 倉庫数表示の文字列キー
	/// </summary>
	private const int StringKeyWarehouseCount = 14;

	/// <summary>
	/// ガチャを一回引くボタン
	/// </summary>
	[SerializeField]
	private GameButton onceGachaButton;
	
	/// <summary>
	/// ガチャをまとめて引くボタン
	/// </summary>
	[SerializeField]
	private GameButton togetherGachaButton;

	/// <summary>
	/// ガチャをまとめて引く場合の枚数ラベル
	/// </summary>
	[SerializeField]
	private UILabel togetherLabel;

	/// <summary>
	/// ガチャをまとめて引く場合の連用
	/// </summary>
	[SerializeField]
	private UISprite togetherPartSprite;

	/// <summary>
	/// 一回引く場合の値段ラベル
	/// </summary>
	[SerializeField]
	private UILabel oncePriceLabel;

	/// <summary>
	/// まとめて引く場合の値段ラベル
	/// </summary>
	[SerializeField]
	private UILabel togetherPriceLabel;

	/// <summary>
	/// メダルの表示ラベル
	/// </summary>
	[SerializeField]
	private UILabel medalLabel;

	/// <summary>
	/// 倉庫数ラベル
	/// </summary>
	[SerializeField]
	private UILabel warehouseCountLabel;

    private int TogetherCount { get; set; }

    public override void Open ()
	{
		base.Open();

		UpdateMenu();
	}

    protected override void Opened() {
        base.Opened();
        GachaModel.Get().RareGachaProduction.Loop();
    }
	public override void Close()
	{
		GachaModel.Get().RareGachaProduction.Stop();
		base.Close();
	}
	private void OnEnable()
	{
		StackItemModel.Get().OnChange += UpdateStackItem;
	}
    
	protected override void OnDisable()
	{
		StackItemModel.Get().OnChange -= UpdateStackItem;

        base.OnDisable();
    }
    
	private void UpdateStackItem( StackItemModel model )
	{
		UpdateMenu();
	}

    int InfoTargetItemCode, UserTargetItemCode;
	/// <summary>
	/// Adds up all medal stacks. use_target_code ends as the last stack with a count above zero and
	/// info_target_code as the last stack listed. The lottery is the one the draw pays into, that of
	/// use_target_code, or of info_target_code when no medal is held. With no medal stacks both stay
	/// 0 and the base ID itself is looked up.
	/// </summary>
	static public LotteryData GetMedalGachaInfo( out int medal_count ,out int info_target_code,out int use_target_code)
	{
		medal_count = 0;
		info_target_code = 0;
		use_target_code = 0;
		
		var enumerable = StackItemModel.Get().GetLineup(STACKED_ITEM_TYPE.MEDAL, false);
		foreach( StackItemModelInfo info in enumerable )
		{
			medal_count += info.Count;
			if(info.Count != 0)
			{
				use_target_code = info.ID;
			}
			if( info_target_code != info.ID )
			{
				info_target_code = info.ID;
			}
		}

		return LotteryTableHelper.GetLotteryData( ShareMonsterLotteryID + (use_target_code != 0 ? use_target_code : info_target_code) );
    }

    private void UpdateMenu()
	{
		int medal_count;
		LotteryData data = GetMedalGachaInfo( out medal_count, out InfoTargetItemCode, out UserTargetItemCode );
		// The draw pays with the UserTargetItemCode stack alone.
		int use_count = UserTargetItemCode != 0 ? StackItemModel.Get().GetInfo( UserTargetItemCode ).Count : 0;
        int price_once = data.cost;
		// Capped at 10 draws. For example, 35 medals at a cost of 10 gives 3, and a count below 2
		// is set to 0. A cost of 0 would divide by zero here.
		TogetherCount = Mathf.Min( use_count / price_once, 10 );
		//2個以上引けないなら全く表示しない
		if(TogetherCount < 2)
		{
			TogetherCount = 0;
		}
		togetherLabel.text = TogetherCount.ToString();
		togetherLabel.enabled = (0 < TogetherCount);
		togetherPartSprite.enabled = (0 < TogetherCount);
		

		oncePriceLabel.text = data.cost.ToString();
		// The batch price is cost × count, so it shows 0 whenever the batch draw is hidden.
		togetherPriceLabel.text = (price_once * TogetherCount).ToString();

		//メダルが足りなかったらボタン自体を押せなくする

		onceGachaButton.SetButtonLock( use_count < price_once );
		togetherGachaButton.SetButtonLock( TogetherCount == 0 );

		medalLabel.text = medal_count.ToString();

		int group_num = UserInfoModel.Get().InventorySize;
		int weapon_num = Griffon.Models.ItemInventoryModel.Get().EquipItemList.Count;
		//空いてなかったら
		int str_key = (group_num <= weapon_num ? StringKeyWarehouseIsFull : StringKeyWarehouseCount );
		//倉庫数を与える
		warehouseCountLabel.text = string.Format( StringTableHelper.GetStringData(63, (uint)str_key), weapon_num, group_num);
    }
	
	/// <summary>
	/// 1回だけ引くボタン
	/// </summary>
	/// <param name="gameobject"></param>
	void OnOnceDraw(GameObject gameobject)
	{
		// Draws use the code of a stack that holds medals, while the lineup view uses the last
		// listed code; the two can differ.
		GachaModel.DrawRareLot( ShareMonsterLotteryID + UserTargetItemCode, 1, obj=>
		                       {
			GachaModel.Get().RareGachaProduction.Play( obj );
		});
	}
	/// <summary>
	/// まとめて引くボタン
	/// </summary>
	/// <param name="gameobject"></param>
	void OnTogetherDraw(GameObject gameobject)
	{
		GachaModel.DrawRareLot( ShareMonsterLotteryID + UserTargetItemCode, TogetherCount, (obj)=>
		                       {
			GachaModel.Get().RareGachaProduction.Play( obj );
		});
	}
	
	/// <summary>
	/// 購入履歴を見るボタンの処理
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnBuyingHistory(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIGachaBuyingHistory>(
			wnd =>
			{
				WindowBase.OpenWnd(wnd);
			}, Window.WindowIndex.GachaBuyingHistory);
	}
	
	/// <summary>
	/// 入手できるものを見るボタンの処理
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnLotLineup(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIGachaLineup>(
			wnd =>
			{
				wnd.LotteryID = ShareMonsterLotteryID + InfoTargetItemCode;

				wnd.EnableRateButton = false;

				WindowBase.OpenWnd(wnd);
			}, Window.WindowIndex.GachaLineupList);
	}
}
