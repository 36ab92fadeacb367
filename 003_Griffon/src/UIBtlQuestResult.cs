using UnityEngine;
using System.Collections;
using Griffon.Models;

/// <summary>
/// The quest result window. Opening it plays the result in order: the evaluation (with the
/// progress), the three bounties (experience, money, jewels), then the loot window when anything
/// was won. It stays open until closed, or until the result's time limit forces it shut.
/// </summary>
public class UIBtlQuestResult : WindowBase
{
	[SerializeField]
	private UIBtlQuestResultEvaluation Evaluation = null;

	/// <summary>Experience, money and jewels, in that order.</summary>
	[SerializeField]
	private UIBtlQuestResultBountyItem[] BountyItems = null;

	/// <summary>Format of the bounty buff text, given {0} the buff rate.</summary>
	[SerializeField]
	private string BuffFormat = null;

	private UIBtlResultTreasureBox treasureBox;

	public override void Open()
	{
		base.Open();

		// Started by name so that RequestForceClose can stop it by the same name.
		StartCoroutine("ResultUIRendition");
	}

	private IEnumerator ResultUIRendition()
	{
		QuestResultModel model = QuestResultModel.Myself;

		Evaluation.SetupModel();
		Evaluation.Open();
		while (!Evaluation.IsRenditionDone)
		{
			yield return null;
		}

		QuestResultModel.Bounty[] bounties = { model.Exp, model.Money, model.Jewel };
		for (int i = 0; i < BountyItems.Length && i < bounties.Length; ++i)
		{
			BountyItems[i].Setup(bounties[i], BuffFormat);
			BountyItems[i].Open();
			BountyItems[i].StartRendition();
			while (!BountyItems[i].IsRenditionDone)
			{
				yield return null;
			}
		}

		if (!model.IsGetItemNothing())
		{
			WindowManager.PerformedToCreateAndWindow<UIBtlResultTreasureBox>(window => treasureBox = window, Window.WindowIndex.ResultTreasureBox);
			while (treasureBox == null)
			{
				yield return null;
			}
			treasureBox.SetupModel(model);
			treasureBox.Open();
			while (treasureBox.IsOpen())
			{
				yield return null;
			}
			CloseTreasureBox();
		}
	}

	/// <summary>
	/// The result's time limit ran out: the rendition stops and the loot window and this one close.
	/// </summary>
	public void RequestForceClose()
	{
		StopCoroutine("ResultUIRendition");
		CloseTreasureBox();
		if (IsOpen())
		{
			Close();
		}
	}

	private void CloseTreasureBox()
	{
		if (treasureBox == null)
		{
			return;
		}
		if (treasureBox.IsOpen())
		{
			treasureBox.Close();
		}
		WindowManager.Delete(Window.WindowIndex.ResultTreasureBox);
		treasureBox = null;
	}

	/// <summary>Closing stops whatever of the rendition is left, as the time limit does.</summary>
	private void OnClickClose()
	{
		RequestForceClose();
	}
}
