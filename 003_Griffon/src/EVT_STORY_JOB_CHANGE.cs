/*
 * Story step for a job change quest. Battle events mark the target quest as cleared. The quest
 * result drama sends the player home, and the next home transition runs AfterHomeEvent. A
 * "/consent" drama line stores the chosen job. AfterHomeEvent asks the server for the job change,
 * then either ends the story or starts a short guided tour. The tour is driven by
 * requestJobChangeAfter through the Permanent and Equip scene events. It locks the quest button
 * until the script is deleted.
 */
using Griffon.Models;
using GriffonData;

using System;
using System.Collections;
using Solleren.Griffon.Network;

public class EVT_STORY_JOB_CHANGE : EventScriptStory
{
	protected bool isQuestClear
	{
		get;
		set;
	}

	protected bool isEventEnd
	{
		get;
		set;
	}

	protected bool isJobDetail
	{
		get;
		set;
	}

	private JOB? TargetJob
	{
		get;
		set;
	}

	/// <summary>
	/// Tour stage after a first job change: Home waits for the Permanent screen, EquipmentTop waits
	/// for the equipment top screen, and End deletes the script when that screen closes. None means
	/// no tour, and every tour handler then does nothing.
	/// </summary>
	enum AfterJobChangeStep
	{
		None,
		Home = 100,
		EquipmentTop = 200,
		End = 1000,
	}

	private AfterJobChangeStep requestJobChangeAfter = AfterJobChangeStep.None;

	public override void OnDeleteThis()
	{
		// Any stage other than None means AfterHomeEvent locked the quest button, so deletion
		// releases it again.
		if(requestJobChangeAfter != AfterJobChangeStep.None)
		{
			FunctionRelease(ButtonEventID.Permanent_Quest);
		}

		base.OnDeleteThis();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		if (IsWaitingDelete)
		{
			return false;
		}

		if (base.OnEvent(id, trigger))
		{
			return true;
		}

		switch (id)
		{
			case ScriptEventID.Scene_GoToHome:
				if (! isEventEnd && isQuestClear)
				{
					StartCoroutine(AfterHomeEvent(trigger));
					return true;
				}
				return false;

			case ScriptEventID.Permanent_Enter:
				if (requestJobChangeAfter == AfterJobChangeStep.None)
				{
					return false;
				}

				// At the Home stage, the first-change drama plays before the navigation hint and
				// the move to EquipmentTop. At later stages, only the hint is shown again.
				if(requestJobChangeAfter == AfterJobChangeStep.Home)
				{
					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.AfterJobChangeFirst, 0, delegate ()
					{
						ShowUINavigation(NavigationEventID.Permanent_Equipment);
						requestJobChangeAfter = AfterJobChangeStep.EquipmentTop;
					}));
				}
				else
				{
					ShowUINavigation(NavigationEventID.Permanent_Equipment);
				}
				return false;

			case ScriptEventID.Permanent_Exit:
				if (requestJobChangeAfter == AfterJobChangeStep.None)
				{
					return false;
				}

				HideUINavigation(NavigationEventID.Permanent_Equipment);
				return false;

			case ScriptEventID.Equip_Enter_Top:
				if (requestJobChangeAfter == AfterJobChangeStep.None)
				{
					return false;
				}

				// Same pattern one screen deeper: the drama plays once, then the stage moves to
				// End.
				if (requestJobChangeAfter == AfterJobChangeStep.EquipmentTop)
				{
					StartCoroutine(PlayCharacterDrama(CharacterDramaConstants.AfterJobChangeFirst, 100, delegate ()
					{
						ShowUINavigation(NavigationEventID.Equip_TopEquipment);
						requestJobChangeAfter = AfterJobChangeStep.End;
					}));
				}
				else
				{
					ShowUINavigation(NavigationEventID.Equip_TopEquipment);
				}
				return false;

			case ScriptEventID.Equip_Exit_Top:
				if (requestJobChangeAfter == AfterJobChangeStep.None)
				{
					return false;
				}
				HideUINavigation(NavigationEventID.Equip_TopEquipment);
				// Closing the equipment top screen at End finishes the tour and deletes the
				// script, which also releases the quest button lock.
				if (requestJobChangeAfter == AfterJobChangeStep.End)
				{
					DeleteThis();
				}
				return false;

			case ScriptEventID.Battle_Standby_QuestChange:
			case ScriptEventID.Battle_Enter_StandbyFromHome:
				PlayJobDetailDrama();
				return false;

			case ScriptEventID.Battle_Result:
				Griffon.EventBattleQuestResult resultParam = trigger.Param as Griffon.EventBattleQuestResult;
				if (IsClearQuest(TargetQuest.SelectQuestID, resultParam))
				{
					isQuestClear = true;
				}
				return false;

			case ScriptEventID.Battle_QuestResultAfter:
				return AfterQuestEvent(trigger);

		}
		return false;
	}

	private void PlayJobDetailDrama()
	{
		if(! isJobDetail)
		{
			isJobDetail = true;
			StartCoroutine(PlayCharacterDrama(GetDramaID(), 100));
		}
	}

	protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
	{
		if(word.StartsWith("/check_secondjob"))
		{
			string[] parts = word.Split('$');
			if (! EventScriptBase.IsSecondJob())
			{
				ui.AnalysisChainIndex = int.Parse(parts[1]);
			}
			else
			{
				ui.AnalysisChainIndex = int.Parse(parts[2]);
			}
			return false;
		}
		else if(word.StartsWith("/consent"))
		{
			// The job comes from the story parameter. If no "/consent" line runs, TargetJob stays
			// null and AfterHomeEvent takes the no-job branch.
			TargetJob = (JOB)GetStoryParam();
			return false;
		}

		return base.OnCharacterDramaAnalysis(word, ui);
	}

	private bool AfterQuestEvent(EventTrigger trigger)
	{
		if(isQuestClear)
		{
			HomeJump = HomeJumpType.MyRoom;
			EnterHomeSpot = HomeBackGround.Spot.EventScene;
			StartCoroutine(PlayCharacterDrama(GetDramaID(), 1000, delegate()
			{
				BackToHome();
			}));
			return true;
		}

		return false;
	}

	private IEnumerator AfterHomeEvent(EventTrigger trigger)
	{
		yield return StartCoroutine(PlayCharacterDrama(GetDramaID(), 2000));

		// With a consented job, the coroutine waits on the server request, the item refresh and a
		// follow-up drama before isEventEnd is set.
		if (TargetJob.HasValue)
		{
			bool finish = false;
			// When the server confirms, the callback sets finish. It also unlocks a Google Play
			// Games achievement and reports the tutorial as finished to analytics.
			UserInfoModel.Get().RequestJobChange(TargetJob.Value, delegate
			{
				finish = true;
				GooglePlayGamesService.GooglePlayGames.getInstance().UnlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER");
                Analytics.GetInstance().NotifyFinishTutorial();
            });
			// Checks the flag once per frame until the request callback has run.
			while (!finish)
			{
				yield return null;
			}

			yield return StartCoroutine(ItemInventoryModel.Get().WaitItemUpdate(ItemInventoryModel.ItemUpdateScene.HomeUpdate));
			yield return StartCoroutine(PlayCharacterDrama(GetDramaID(), 3000));
			isEventEnd = true;

			// If the first-job-change tutorial is still initial, the trigger is not answered.
			// Instead the quest button is locked and the tour starts at Home before going back
			// home.
			if (TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.TUTORIAL_FIRST_JOB_CHANGE).IsInitial)
			{
				FunctionLock(ButtonEventID.Permanent_Quest);
				requestJobChangeAfter = AfterJobChangeStep.Home;
				BackToHome();
				AnalyticsNotifyClearQuest();
			}
			else
			{
				trigger.OnResult();
				StoryEnd();
			}
		}
		else
        {
            // Without a chosen job, the script marks itself ended, sends the player to the job
            // change quest and deletes itself.
            isEventEnd = true;
			GameMainObject.GoToJobChangeQuest();
			AnalyticsNotifyClearQuest();

			DeleteThis();
		}
	}
}
