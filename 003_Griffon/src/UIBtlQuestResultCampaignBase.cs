/*
 * Base window for campaign point results: opening it with a result model fills the base, bonus and
 * total point labels and starts the point rendition with the model's level-up data. Subclasses
 * fill their own labels after calling this Open.
 */
using Griffon.Models;
using UnityEngine;

public class UIBtlQuestResultCampaignBase : WindowBase
{
	[SerializeField]
	private UILabel basePointLabel;
	
	[SerializeField]
	private UILabel bonusPointLabel;
	
	[SerializeField]
	private UILabel totalPointLabel;
	
	[SerializeField]
	private UICampaignBountyPointRendition pointRendition;
	
	public virtual void Open(QuestResultModel model)
	{
		Open();
		
		var campaignPoint = model.CampaignPoint;
		basePointLabel.text = string.Format(StringTableHelper.GetStringData(103, 94), campaignPoint.basePoint);
		bonusPointLabel.text = string.Format(StringTableHelper.GetStringData(103, 93), campaignPoint.getPoint);
		totalPointLabel.text = string.Format(StringTableHelper.GetStringData(103, 94), campaignPoint.TotalCampaignQuestPoint);

		pointRendition.PlayPointRendition(model.LevelupDataList);
	}
	
	public override void Close ()
	{
		pointRendition.Close();
		base.Close ();
	}

	/// <summary>
	/// A click while the rendition plays skips it; only a later click closes the window.
	/// </summary>
	private void OnClickClose()
	{
		if (pointRendition.IsPlaying) {
			pointRendition.OnSkip();
			return;
		}
		
		Close();		
	}
}
