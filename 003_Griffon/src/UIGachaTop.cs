using UnityEngine;
using Griffon.Models;
using Solleren.Griffon.Network;

/// <summary>
/// ガチャ TOP: ガチャごとに、手持ちのチケット・メダルで今引ける回数をバッジに出す。
/// 回数の計算はホーム画面やチャットのバッジからも使う
/// </summary>
public class UIGachaTop : WindowBase
{
	/// <summary>
	/// レアガチャの抽選 (UIRareGachaMenu と同じ)
	/// </summary>
	private const int RareGachaLotteryID = 20000000;

	[SerializeField] private UITextFrame freeGachaCountFrame;
	[SerializeField] private UITextFrame rareGachaCountFrame;
	[SerializeField] private UITextFrame premiumTicketCountFrame;
	[SerializeField] private UITextFrame premiumSRTicketCountFrame;
	[SerializeField] private UITextFrame sharedMonsterCountFrame;

	public override void Open()
	{
		base.Open();
		UpdateCounts(StackItemModel.Get());
		StackItemModel.Get().OnChange += UpdateCounts;
	}

	public override void Close()
	{
		base.Close();
		StackItemModel.Get().OnChange -= UpdateCounts;
	}

	private void UpdateCounts(StackItemModel model)
	{
		DrawFreeGachaCount(model, freeGachaCountFrame);
		DrawRareGachaCount(model, rareGachaCountFrame);
		DrawPremiumGachaCount(model, premiumTicketCountFrame, premiumSRTicketCountFrame);
		DrawSharedMonsterCount(sharedMonsterCountFrame);
	}

	/// <summary>
	/// 無料ガチャを無料チケットで引ける回数 (frame があれば表示し、0 なら隠す)
	/// </summary>
	public static int DrawFreeGachaCount(StackItemModel model, UITextFrame frame)
	{
		var jobType = UserInfoModel.Get().GetSelectedCharacter().JobType();
		GriffonData.LotteryData lottery = LotteryTableHelper.GetLotteryData(UserInfoModel.GetFreeGachaID(jobType));
		return DrawCount(model.GetInfo(STACKED_ITEM_CODE.FREE_GACHA_TICKET).Count, lottery, frame);
	}

	/// <summary>
	/// レアガチャをレアメダルで引ける回数
	/// </summary>
	public static int DrawRareGachaCount(StackItemModel model, UITextFrame frame)
	{
		GriffonData.LotteryData lottery = LotteryTableHelper.GetLotteryData(RareGachaLotteryID);
		return DrawCount(model.GetInfo(STACKED_ITEM_CODE.RARE_MEDAL).Count, lottery, frame);
	}

	/// <summary>
	/// プレミアムガチャをチケット (選択中の抽選 +1) と SR チケット (+2) で引ける回数の合計
	/// </summary>
	public static int DrawPremiumGachaCount(StackItemModel model, UITextFrame ticket_frame, UITextFrame sr_ticket_frame)
	{
		int lotID = GachaModel.Get().PremiumSelect;
		int count = DrawCount(model.GetInfo(STACKED_ITEM_CODE.NORMAL_TICKET).Count, LotteryTableHelper.GetLotteryData(lotID + 1), ticket_frame);
		count += DrawCount(model.GetInfo(STACKED_ITEM_CODE.KAKUSEI_TICKET).Count, LotteryTableHelper.GetLotteryData(lotID + 2), sr_ticket_frame);
		return count;
	}

	/// <summary>
	/// 共鳴ガチャを手持ちのメダルで引ける回数
	/// </summary>
	public static int DrawSharedMonsterCount(UITextFrame frame)
	{
		int medal_count, info_target_code, use_target_code;
		GriffonData.LotteryData lottery = UISharedMonsterGachaMenu.GetMedalGachaInfo(out medal_count, out info_target_code, out use_target_code);
		return DrawCount(use_target_code != 0 ? StackItemModel.Get().GetInfo(use_target_code).Count : 0, lottery, frame);
	}

	/// <summary>
	/// 手持ち数を 1 回の値段で割った回数 (抽選がない・値段が 0 なら 0)
	/// </summary>
	private static int DrawCount(int owned, GriffonData.LotteryData lottery, UITextFrame frame)
	{
		int count = (lottery != null && lottery.cost > 0) ? owned / lottery.cost : 0;
		if (frame != null)
		{
			frame.Hide(count == 0);
			frame.Text = count.ToString();
		}
		return count;
	}
}
