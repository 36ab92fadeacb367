/*
 * Shows help quest points: the base label gets the points added by this quest and the total label
 * those plus the points already held, so 30 added to 120 shows 150. The close button closes the
 * window.
 */
using Griffon.Models;
using UnityEngine;

public class UIBtlQuestResultHelpEvent : WindowBase
{
	[SerializeField]
	private UILabel basePointLabel;
	
	[SerializeField]
	private UILabel totalPointLabel;

	public void Open(QuestResultModel model)
	{
		base.Open();
		
		var helpQuest = model.HelpQuest;
		basePointLabel.text = string.Format(StringTableHelper.GetStringData(103, 93), helpQuest.addPoint);
		totalPointLabel.text = string.Format(StringTableHelper.GetStringData(103, 94), helpQuest.addPoint + helpQuest.havePoint);
	}

    private void OnClickClose()
    {
        this.Close();
    }
}
