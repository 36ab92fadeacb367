using UnityEngine;
using System.Collections;
using Griffon.Models;
using Solleren.Griffon.Network;

/// <summary>
/// The quest result window. Opening it plays the result in order: the evaluation (with the
/// progress), the three bounties (experience, money, jewels), the campaign's points and the
/// help-quest points when the result carries them, then the loot window when anything was won.
/// It stays open until closed, or until the result's time limit forces it shut.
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

	/// <summary>The campaign or help-quest point window being shown, and its index.</summary>
	private WindowBase pointWindow;
	private Window.WindowIndex pointWindowIndex;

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

		// A NORMAL quest has no campaign; a guild quest's points have their own window.
		CAMPAIGN_TYPE campaign = model.CampaignPoint.campaignType;
		if (campaign != CAMPAIGN_TYPE.NORMAL)
		{
			IEnumerator show = ShowPointWindow(campaign == CAMPAIGN_TYPE.GUILD_QUEST ? Window.WindowIndex.QuestResultGuildQuestPoint : Window.WindowIndex.QuestResultEvent,
				window => ((UIBtlQuestResultCampaignBase)window).Open(model));
			while (show.MoveNext())
			{
				yield return show.Current;
			}
		}

		if (model.HelpQuest.addPoint != 0)
		{
			IEnumerator show = ShowPointWindow(Window.WindowIndex.QuestResultHelpEvent, window => ((UIBtlQuestResultHelpEvent)window).Open(model));
			while (show.MoveNext())
			{
				yield return show.Current;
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
	/// The result's time limit ran out: the rendition stops and the point, loot and this window close.
	/// </summary>
	public void RequestForceClose()
	{
		StopCoroutine("ResultUIRendition");
		ClosePointWindow();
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

	/// <summary>Opens a campaign or help-quest point window and waits until it is closed.</summary>
	private IEnumerator ShowPointWindow(Window.WindowIndex index, System.Action<WindowBase> open)
	{
		pointWindowIndex = index;
		WindowManager.PerformedToCreateAndWindow<WindowBase>(window => pointWindow = window, index);
		while (pointWindow == null)
		{
			yield return null;
		}
		open(pointWindow);
		while (pointWindow.IsOpen())
		{
			yield return null;
		}
		ClosePointWindow();
	}

	private void ClosePointWindow()
	{
		if (pointWindow == null)
		{
			return;
		}
		if (pointWindow.IsOpen())
		{
			pointWindow.Close();
		}
		WindowManager.Delete(pointWindowIndex);
		pointWindow = null;
	}

	/// <summary>Closing stops whatever of the rendition is left, as the time limit does.</summary>
	private void OnClickClose()
	{
		RequestForceClose();
	}
}
