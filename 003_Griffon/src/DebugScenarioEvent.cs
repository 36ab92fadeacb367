/*
 * Handles the battle's after-result event by playing the drama set by eventDramaID and
 * eventDramaIndex, then going home once neither the drama nor a battle event is running. Command
 * words in the drama can start a local battle event, close the 3D result filter, or pause the
 * drama window while the event script plays a step. These coroutines and the OnPlayEvent and
 * OnEndEvent hooks share the playing flags and battleEventScript.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// デバックのバトル用イベントクラス
/// </summary>
public class DebugScenarioEvent : EventScriptBase
{
  public int eventDramaID = 0;
	public int eventDramaIndex = 0;
	private bool isBattleEventPlaying = false;
	private BattleEventScriptBase battleEventScript = null;

	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		switch(id)
		{
		case ScriptEventID.Battle_QuestResultAfter:
			return AfterResultEvent(trigger);
		}
		return false;
	}

	protected virtual bool AfterResultEvent(EventTrigger trigger)
	{
		StartCoroutine(AfterCharacterEvent());
		return true;
	}

	protected override bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
	{
		if ( word.StartsWith("/play_battle_event") )
		{
			// The argument is required and follows the first '$': "/play_battle_event$boss" plays
			// "boss".
			string[] tokens = word.Split( '$' );
			dramaWnd = ui;
			PlayBattleEvent( tokens[1] );
			return false;
		}

		if( word.StartsWith("/close_result_filter") )
		{
			WindowManager.Close(Window.WindowIndex.QuestResult3DFilter);
			return false;
		}

		if ( word.StartsWith("/goto_step") )
		{
			string[] tokens = word.Split( '$' );
			// "/goto_step$3" runs step 3. The text after '$' must parse as an int.
			StartCoroutine(MonitoringStep( int.Parse(tokens[1]) ));
			return false;
		}
		return false;
	}

	public void OnPlayEvent(BattleEventScriptBase script)
	{
		battleEventScript = script;
		isBattleEventPlaying = true;
		StartCoroutine(MonitoringStep(0));
	}
	
	public void OnEndEvent()
	{
		isBattleEventPlaying = false;
		isDramaPlaying = false;
		battleEventScript = null;
	}

	private void PlayBattleEvent(string event_name)
	{
		// Without a live BattleScene the flag stays false, so AfterCharacterEvent does not wait
		// for an event.
		if( !MonoInstance<BattleScene>.isValid() )
			return;

		isBattleEventPlaying = true;
		StartCoroutine(MonitoringBattleEvent(event_name));
	}
	
	private void PlayDrama(int id, int index)
	{
		isDramaPlaying = true;
		StartCoroutine(PlayCharacterDrama(id, index, delegate 
		{
			isDramaPlaying = false;
		}));
	}

	private IEnumerator MonitoringBattleEvent(string event_name)
	{
		BattleEventController eventController = MonoInstance<BattleScene>.GetInstance().battleEventController;
		yield return StartCoroutine(eventController.PlayLocalEvent(delegate(BattleEventScriptBase script)
		{
			battleEventScript = script;
		},delegate
	    {
			// The end callback also clears the drama flag, so finishing the event releases the
			// wait in AfterCharacterEvent.
			isBattleEventPlaying = false;
			isDramaPlaying = false;
			battleEventScript = null;
		}, event_name));
	}

	private IEnumerator MonitoringStep(int goto_step)
	{
		// Does nothing unless both a drama window and an event script exist. The wait also ends if
		// the script reference is cleared mid-step.
		if( dramaWnd != null && battleEventScript != null )
		{
			dramaWnd.IsPause = true;
			battleEventScript.UpdateStep(goto_step);
			while( battleEventScript != null && battleEventScript.IsStepPlaying() )
			{
				yield return null;
			}
			dramaWnd.IsPause = false;
			dramaWnd.SkipOnce = true;
		}
	}

	private IEnumerator AfterCharacterEvent()
	{
		PlayDrama(eventDramaID, eventDramaIndex);
		while(isDramaPlaying || isBattleEventPlaying){yield return null;}
		BackToHome();
	}
}
