using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds the tutorial battle's events. The battle scene creates it while loading a tutorial quest
/// and the round result deletes it; the stage's BattleTutorialRect and BattleTutorialObserve
/// objects add events, which play one at a time in the order they were added.
/// </summary>
public class BattleTutorialEventController : MonoInstance<BattleTutorialEventController>
{
	/// <summary>
	/// Index, inside the BattleTutorialEvent drama, of the drama played at the end of a tutorial
	/// battle. Nothing gives it: the value is chosen here.
	/// </summary>
	const int EndingDramaIndex = 9000;

	readonly Queue<IBattleTutorialEvent> events = new Queue<IBattleTutorialEvent>();
	IBattleTutorialEvent current;

	/// <summary>
	/// Creates the controller, once. An IEnumerator so the scene loader steps it like its other
	/// loading steps; creating it takes no frame.
	/// </summary>
	public static IEnumerator CreateControl()
	{
		if (GetInstance() == null)
		{
			var controller = new GameObject("BattleTutorialEventController").AddComponent<BattleTutorialEventController>();
			controller.SetInstance(controller);
		}
		yield break;
	}

	/// <summary>
	/// Stops the event playing, drops those waiting and destroys the controller. Does nothing
	/// outside a tutorial battle.
	/// </summary>
	public static void DeleteControl()
	{
		var controller = GetInstance();
		if (controller == null)
		{
			return;
		}
		if (controller.current != null)
		{
			controller.current.StopEvent();
			controller.current = null;
		}
		controller.events.Clear();
		controller.RemoveInstance();
		Destroy(controller.gameObject);
	}

	/// <summary>
	/// Queues an event; it starts once those before it have ended. Without a controller (not a
	/// tutorial battle) the event is dropped.
	/// </summary>
	public static void AddEvent(IBattleTutorialEvent tutorialEvent)
	{
		var controller = GetInstance();
		if (controller == null)
		{
			Logger.Warning("BattleTutorialEventController : no controller, event dropped");
			return;
		}
		controller.events.Enqueue(tutorialEvent);
	}

	/// <summary>
	/// Plays the tutorial battle's ending drama and waits until it has closed.
	/// </summary>
	public static IEnumerator PlayAndWaitEndingDrama()
	{
		return UICharacterDrama.WaitForPlay(CharacterDramaConstants.BattleTutorialEvent, EndingDramaIndex);
	}

	void Update()
	{
		if (current == null && events.Count > 0)
		{
			current = events.Dequeue();
			current.StartEvent();
		}
		if (current != null && !current.MoveNext())
		{
			current.StopEvent();
			current = null;
		}
	}

	void OnDestroy()
	{
		RemoveInstance();
	}
}
