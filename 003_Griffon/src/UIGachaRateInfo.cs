using System.Text;
using Griffon.Models;
using Solleren.Griffon.Network;
using UnityEngine;

/// <summary>
/// The draw rates of a lottery, asked of the server as the window opens (GachaRateInfoModel).
/// </summary>
public class UIGachaRateInfo : WindowBase
{
	[SerializeField]
	private UILabel rateLabel;

	public int TargetLotteryCode { get; set; }

	public override void Open()
	{
		base.Open();
		// The model asks for two codes at once; this window shows one lottery.
		GachaRateInfoModel.Get().Request(this.TargetLotteryCode, this.TargetLotteryCode, this.UpdateRate);
	}

	/// <summary>One line per rarity: the rarity and its probability as the server wrote it.</summary>
	private void UpdateRate(GachaRateInfoModel model)
	{
		StringBuilder text = new StringBuilder();
		if (model.RateInfo1.infos != null)
		{
			foreach (LotteryInfo info in model.RateInfo1.infos)
			{
				text.AppendLine(info.Rarity + " " + info.Probability);
			}
		}
		this.rateLabel.text = text.ToString();
	}

	private void OnBtnClose()
	{
		this.Close();
	}
}
