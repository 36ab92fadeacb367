/*
 * Opening story script. After character creation completes, it runs the tutorial story quest. It
 * then reports the quest to analytics and deletes itself. Unlike the other story scripts, it does
 * not pass events to the base story handler.
 */
using UnityEngine;
using System.Collections;

using GriffonData;
using Solleren.Griffon.Network;

public class EVT_STORY_OPENING : EventScriptStory
{
	public static string FileName
	{
		get
		{
			return typeof(EVT_STORY_OPENING).Name;
		}
	}

	public override void OnCreate()
	{
		base.OnCreate();

		// Set at creation, so returning home after the opening quest lands on the event scene of
		// the player's room.
		HomeJump = HomeJumpType.MyRoom;
		EnterHomeSpot = HomeBackGround.Spot.EventScene;
	}

	public override void OnDeleteThis()
	{
		base.OnDeleteThis();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		if (IsWaitingDelete)
		{
			return false;
		}

		switch (id)
		{
			case ScriptEventID.CharacterMake_Complete:
				StartCoroutine(StoryStart());
				return true;

		}
		return false;
	}

	private IEnumerator StoryStart()
	{
		var next_quest = GetStoryQuest(STORY_TYPE.TUTORIAL_GRIFFON);
		if(next_quest != null)
		{
			yield return StartCoroutine(QuestStart(next_quest));
		}
		else
		{
			// A missing tutorial quest is only logged, and the script still reports to analytics
			// and deletes itself.
			Logger.Warning("not found TUTORIAL_GRIFFON quest");
		}

		AnalyticsNotifyClearQuest();
		DeleteThis();
	}
}
