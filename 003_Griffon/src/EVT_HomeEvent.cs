/*
 * Shared base for home-screen events that play a character drama once a subclass accepts a scene
 * event. OnEvent asks IsNeedPlay, then runs StartEvent as a coroutine. StartEvent plays the
 * subclass's drama, answers the trigger and calls EndHomeEvent. The tutorial flag's During mark is
 * set in OnCreate and cleared in OnDeleteThis, so it covers the script's whole life.
 */
using GriffonData;

using System;
using System.Collections;
using Griffon.Models;
using Solleren.Griffon.Network;

public abstract class EVT_HomeEvent : EventScriptBase
{
	protected abstract ONLY_ONCE_TUTORIAL GetTutorialEnum();

	protected abstract int GetDramaID();

	protected abstract bool IsNeedPlay(ScriptEventID id);

	protected TutorialProgressionModel.InitialFlag GetInitialFlag()
	{
		return TutorialProgressionModel.Get().GetFlag(GetTutorialEnum());
	}

	public override void OnCreate()
	{
		base.OnCreate();

		GetInitialFlag().During = true;
	}

	protected virtual void EndHomeEvent()
	{
		if (GetInitialFlag().IsSvInitial)
		{
			// While the flag is still initial on the server side, deletion waits for the update
			// callback, so During stays true until the server answers.
			TutorialProgressionModel.Get().RequestTutorialFlagUpdate(GetTutorialEnum(), () =>
			{
				this.DeleteThis();
			});
		}
		else
		{
			this.DeleteThis();
		}
	}

	public override void OnDeleteThis()
	{
		GetInitialFlag().During = false;
		base.OnDeleteThis();
	}

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		switch (id)
		{
			case ScriptEventID.Scene_Back:
				{
					// Leaving the scene removes the script without playing anything, and the event
					// is reported as unhandled.
					DeleteThis();
					return false;
				}
		}

		if (IsNeedPlay(id))
		{
			StartCoroutine(StartEvent(delegate
			{
				trigger.Result();
			}));
			return true;
		}
		return false;
	}

	private IEnumerator StartEvent(Action OnEndAction)
	{
		if (GetInitialFlag().IsSvInitial)
		{
			yield return StartCoroutine(PlayCharacterDrama(GetDramaID()));
		}
		else
		{
			yield return StartCoroutine(PlayCharacterDrama(GetDramaID(), 1000));
		}

		// The trigger is answered right after the drama, before the flag update or deletion in
		// EndHomeEvent.
		OnEndAction();

		EndHomeEvent();
	}
}
