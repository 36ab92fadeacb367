/*
 * Story step for unlocking a switchable job. Battle events mark the target quest cleared, and the
 * quest result drama sends the player home. A "/consent" drama line branches on whether the
 * story's job can be switched to, and stores the job only in that case. On the next home
 * transition, the stored job is registered as switchable and a follow-up drama plays. The trigger
 * is then answered and the story ends.
 */
using UnityEngine;
using System.Collections;

using GriffonData;
using Solleren.Griffon.Network;
using Griffon.Models;

public class EVT_STORY_JOB_SWITCH : EventScriptStory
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
		if(word.StartsWith("/consent"))
		{
			string[] parts = word.Split('$');

			// Example: "/consent$5$8" with a switchable job moves the chain to 5 and stores the
			// job. Otherwise it moves to 8 and TargetJob stays null.
			JOB jobparam = (JOB)GetStoryParam();
			if (EventScriptBase.CanSwitchJob(jobparam))
			{
				ui.AnalysisChainIndex = int.Parse(parts[1]);
				TargetJob = jobparam;
			}
			else
			{
				ui.AnalysisChainIndex = int.Parse(parts[2]);
			}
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

		// Registration and the follow-up drama run only when "/consent" accepted a job. Either
		// way, the trigger is answered and the story ends.
		if (TargetJob.HasValue)
		{
			bool finish = false;
			UserInfoModel.RegisterAsSwitchableJob(TargetJob.Value, delegate
			{
				finish = true;
			});
			// Checks the flag once per frame until the registration callback has run.
			while (!finish)
			{
				yield return null;
			}

			yield return StartCoroutine(PlayCharacterDrama(GetDramaID(), 3000));
			isEventEnd = true;
		}

		trigger.OnResult();

		StoryEnd();
	}
}
