/*
 * Fills a window from the friend support model on each Open: support count and rare points, the
 * number of fruits those points buy, and a stacked item.
 */
using UnityEngine;

using Griffon.Models;
using GriffonData;


public class UISupportInformation : WindowBase
{

	[SerializeField]
	private UILabel titleLabel;
	[SerializeField]
	private UILabel info1Label;
	[SerializeField]
	private UILabel info2Label;
	[SerializeField]
	private UILabel stackItemCountLabel;
	[SerializeField]
	private UIStackItemInfo stackItemInfo;


	public override void Open()
	{
		base.Open();

		var info = FriendSupportInformationModel.Get();
	
		titleLabel.text = StringTableHelper.GetStringData(79, 28);
		info1Label.text = string.Format(StringTableHelper.GetStringData(79, 29), info.SupportCount, info.RarePoint);

		int fruitCount = 0;
		//フルーツ入手専用の金鉱番号は20000000
		LotteryData lotteryData = LotteryTableHelper.GetLotteryData((int)(20000000));
		if(lotteryData != null)
		{
			// Integer division: 250 points at cost 100 gives 2; with no lottery data the count
			// stays 0 and the line is left empty.
			fruitCount = (info.RarePoint / lotteryData.cost);
		}
		if(fruitCount == 0)
		{
			info2Label.text = string.Empty;
		}
		else
		{
			info2Label.text = string.Format(StringTableHelper.GetStringData(79, 30), fruitCount);	
		}

		stackItemCountLabel.text = string.Format(StringTableHelper.GetStringData(79, 31), info.RarePoint);	
		stackItemInfo.SetItem(StackedItemTableHelper.GetStackItem(50));		
	}

	private void OnClose()
	{
		Close();
	}

}
