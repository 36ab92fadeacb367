using UnityEngine;

/// <summary>
/// Shows the cleared quest's progress after the evaluation, until it is closed; the evaluation
/// waits for that before it counts as done.
/// </summary>
public class UIBtlQuestResultProgress : WindowBase
{
	[SerializeField]
	private UILabel ProgressLabel = null;

	public void SetupModel()
	{
		Griffon.Models.QuestResultModel result = Griffon.Models.QuestResultModel.Myself;
		int progress = QuestParamManager.GetProgress(QuestParamManager.FindQuestParam(result.QuestId));
		ProgressLabel.text = string.Format("{0}%", progress);
	}

	private void OnClickClose()
	{
		Close();
	}
}
