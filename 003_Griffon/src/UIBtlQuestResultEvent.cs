/*
 * Event variant of the campaign result: after the base labels are filled it adds the number of
 * dropped tickets, formatted with the same string entry as the bonus label.
 */
using Griffon.Models;
using UnityEngine;

public class UIBtlQuestResultEvent : UIBtlQuestResultCampaignBase
{
	[SerializeField]
	private UILabel ticketLabel;
	
	public override void Open(QuestResultModel model)
	{
		base.Open(model);
		
		var campaignPoint = model.CampaignPoint;
		ticketLabel.text = string.Format(StringTableHelper.GetStringData(103, 93), campaignPoint.dropTicket);
	}
}
