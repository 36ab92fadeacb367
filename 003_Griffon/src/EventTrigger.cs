using System;

/// <summary>
/// Tells the event scripts that something happened (an event id, a button) or starts one by
/// name, carrying a parameter; OnResult runs when the event is over: at once when no script took
/// it, else when the script that took it gives its result.
/// </summary>
public class EventTrigger
{
	public Action OnResult;

	public IEventTriggerParam Param { get; private set; }

	public EventTrigger()
	{
	}

	public EventTrigger(IEventTriggerParam param)
	{
		Param = param;
	}

	public EventTrigger SetOnResult(Action onResult)
	{
		OnResult = onResult;
		return this;
	}

	/// <summary>The event is over.</summary>
	public void Result()
	{
		if (OnResult != null)
		{
			OnResult();
		}
	}

	public void NotifyEvent(ScriptEventID eventId)
	{
		EventManager.NotifyEvent(eventId, this);
	}

	public void NotifyButtonEvent(ButtonEventID eventId)
	{
		EventManager.NotifyButtonEvent(eventId, this);
	}

	/// <summary>Starts the named event script with this trigger; false when there is no such script.</summary>
	public bool EventStart(string scriptName)
	{
		return EventManager.PlayEventScript(scriptName, this) != null;
	}
}
