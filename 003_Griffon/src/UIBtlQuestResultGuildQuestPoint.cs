/*
 * Guild quest variant of the campaign result: after the base labels it shows the collection bonus
 * rate, with the rate marker visible only for a positive rate while its label is always written.
 */
using Griffon.Models;
using UnityEngine;

public class UIBtlQuestResultGuildQuestPoint : UIBtlQuestResultCampaignBase
{
	[SerializeField]
	private GameObject collectRate;
	
	[SerializeField]
	private UILabel rateLabel;
	
	public override void Open(QuestResultModel model)
	{
		base.Open(model);
		
		Griffon.Models.QuestResultModel.CampaignPointInfo campaignPoint = model.CampaignPoint;

		// 既存のバナーと競合しないように、通常の報酬ボーナスとは別表現とする
		collectRate.SetActive( campaignPoint.bonusRate > 0 );
		rateLabel.text = string.Format(StringTableHelper.GetStringData(103, 92), campaignPoint.bonusRate);
	}
}
