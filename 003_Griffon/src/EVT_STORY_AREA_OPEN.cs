/*
 * Story step for an area opening. When going home, it plays the story drama and then the home
 * quest-clear sequence. After that it answers the trigger and ends the story. The base story
 * handler gets each event first.
 */
using UnityEngine;
using System.Collections;

using GriffonData;
using Solleren.Griffon.Network;

public class EVT_STORY_AREA_OPEN : EventScriptStory
{
	protected bool isEventEnd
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
				// isEventEnd is set only after HomeEvent completes. After that, later
				// Scene_GoToHome events fall through unhandled.
				if (! isEventEnd)
				{
					OnHomeEvent(trigger);
					return true;
				}
				return false;

		}
		return false;
	}

	protected virtual void OnHomeEvent(EventTrigger trigger)
	{
		StartCoroutine(HomeEvent(trigger));
	}

	protected IEnumerator HomeEvent(EventTrigger trigger)
	{
		yield return StartCoroutine(PlayCharacterDrama(GetDramaID(), 2000));

		yield return StartCoroutine(HomeQuestClear());

		isEventEnd = true;

		trigger.OnResult();

		StoryEnd();
	}
}
