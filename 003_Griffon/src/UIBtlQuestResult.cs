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

	/// <summary>The point or loot window being shown after the bounties, and its index.</summary>
	private WindowBase shownWindow;
	private Window.WindowIndex shownWindowIndex;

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
			IEnumerator show = ShowWindow(campaign == CAMPAIGN_TYPE.GUILD_QUEST ? Window.WindowIndex.QuestResultGuildQuestPoint : Window.WindowIndex.QuestResultEvent,
				window => ((UIBtlQuestResultCampaignBase)window).Open(model));
			while (show.MoveNext())
			{
				yield return show.Current;
			}
		}

		if (model.HelpQuest.addPoint != 0)
		{
			IEnumerator show = ShowWindow(Window.WindowIndex.QuestResultHelpEvent, window => ((UIBtlQuestResultHelpEvent)window).Open(model));
			while (show.MoveNext())
			{
				yield return show.Current;
			}
		}

		if (!model.IsGetItemNothing())
		{
			IEnumerator show = ShowWindow(Window.WindowIndex.ResultTreasureBox, window =>
			{
				((UIBtlResultTreasureBox)window).SetupModel(model);
				window.Open();
			});
			while (show.MoveNext())
			{
				yield return show.Current;
			}
		}
	}

	/// <summary>
	/// The result's time limit ran out: the rendition stops and the point, loot and this window close.
	/// </summary>
	public void RequestForceClose()
	{
		StopCoroutine("ResultUIRendition");
		CloseShownWindow();
		if (IsOpen())
		{
			Close();
		}
	}

	/// <summary>Opens a point or loot window and waits until it is closed.</summary>
	private IEnumerator ShowWindow(Window.WindowIndex index, System.Action<WindowBase> open)
	{
		shownWindowIndex = index;
		WindowManager.PerformedToCreateAndWindow<WindowBase>(window => shownWindow = window, index);
		while (shownWindow == null)
		{
			yield return null;
		}
		open(shownWindow);
		while (shownWindow.IsOpen())
		{
			yield return null;
		}
		CloseShownWindow();
	}

	private void CloseShownWindow()
	{
		if (shownWindow == null)
		{
			return;
		}
		if (shownWindow.IsOpen())
		{
			shownWindow.Close();
		}
		WindowManager.Delete(shownWindowIndex);
		shownWindow = null;
	}

	/// <summary>Closing stops whatever of the rendition is left, as the time limit does.</summary>
	private void OnClickClose()
	{
		RequestForceClose();
	}
}
