/*
 * Story step that happens on the home screen. On the first Scene_GoToHome, it plays the story
 * drama and the home quest-clear sequence. It then marks itself ended, answers the trigger and
 * ends the story. The base story handler gets each event first.
 */
using UnityEngine;
using System.Collections;
using GriffonData;

using Solleren.Griffon.Network;

public class EVT_STORY_HOME : EventScriptStory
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
				// Once HomeEvent has finished, isEventEnd makes later home transitions fall
				// through.
				if (!isEventEnd)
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
