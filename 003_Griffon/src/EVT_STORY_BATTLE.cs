/*
 * Story step built around a battle. The first entry to the standby room from home plays a drama. A
 * Battle_Result that clears the target quest marks the quest cleared and stores any passive skill
 * learned. After the quest result, it plays a drama, then goes back to the event scene of the
 * player's room. The next Scene_GoToHome then plays the closing drama and ends the story. Drama
 * lines can branch on the stored passive skill info.
 */
using UnityEngine;
using System.Collections;

using GriffonData;
using Solleren.Griffon.Network;

public class EVT_STORY_BATTLE : EventScriptStory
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

	protected bool isPlayStandbyRoomEvent
	{
		get;
		set;
	}

	/// <summary>
	/// Stays at its default (skill code 0, not first learning) unless a Battle_Result cleared the
	/// target quest, so the drama then takes the "not learned" branches.
	/// </summary>
	protected Griffon.EventBattleQuestResult.PassiveSkillInfo LearningPassiveInfo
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

			case ScriptEventID.Battle_Enter_StandbyFromHome:
				// The standby drama plays only on the first entry from home. The event is still
				// reported as unhandled, so other handlers also get it.
				if (! isPlayStandbyRoomEvent)
				{
					isPlayStandbyRoomEvent = true;
					StartCoroutine(PlayCharacterDrama(GetDramaID(), 500, delegate (){}));
				}
				return false;

			case ScriptEventID.Battle_Result:
				Griffon.EventBattleQuestResult resultParam = trigger.Param as Griffon.EventBattleQuestResult;
				if (IsClearQuest(TargetQuest.SelectQuestID, resultParam))
				{
					OnTargetQuestClear(TargetQuest.SelectQuestID);
					LearningPassiveInfo = resultParam.Passive;
				}
				return false;

			case ScriptEventID.Battle_QuestResultAfter:
				return AfterQuestEvent(trigger);

		}
		return false;
	}

	protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
	{
		if (word.StartsWith("/is_first_passive_learning"))
		{
			// Example: "/is_first_passive_learning$4$9" splits into three parts. First learning
			// moves the drama chain to index 4; otherwise it moves to 9.
			string[] parts = word.Split('$');
			if (LearningPassiveInfo.IsFirstLearning)
			{
				ui.AnalysisChainIndex = int.Parse(parts[1]);
			}
			else
			{
				ui.AnalysisChainIndex = int.Parse(parts[2]);
			}
			return false;
		}
		else if (word.StartsWith("/is_passive_learning"))
		{
			string[] parts = word.Split('$');
			// A skill code of 0 means no passive skill was learned in the clearing battle.
			if (LearningPassiveInfo.SkillCode != 0)
			{
				ui.AnalysisChainIndex = int.Parse(parts[1]);
			}
			else
			{
				ui.AnalysisChainIndex = int.Parse(parts[2]);
			}
			return false;
		}

		return base.OnCharacterDramaAnalysis(word, ui);
	}

	protected virtual void OnTargetQuestClear(QuestIdentifier id)
	{
		isQuestClear = true;	
	}

	protected virtual bool AfterQuestEvent(EventTrigger trigger)
	{
		if (isQuestClear)
		{
			// Sets where the player lands on returning home, before BackToHome runs in the drama's
			// callback.
			HomeJump = HomeJumpType.MyRoom;
			EnterHomeSpot = HomeBackGround.Spot.EventScene;
			StartCoroutine(PlayCharacterDrama(GetDramaID(), 1000, delegate ()
			{
				BackToHome();
			}));
			return true;
		}

		return false;
	}

	protected virtual IEnumerator AfterHomeEvent(EventTrigger trigger)
	{
		yield return StartCoroutine(PlayCharacterDrama(GetDramaID(), 2000));

		isEventEnd = true;

		trigger.OnResult();

		StoryEnd();
	}
}
