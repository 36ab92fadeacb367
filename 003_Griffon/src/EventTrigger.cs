using System;
using Griffon;

/// <summary>
/// One raised game event: carries its parameter to the running event scripts and calls back
/// OnResult once a script (or, when none takes it, EventManager) releases it.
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

	public EventTrigger SetOnResult(Action on_result)
	{
		OnResult = on_result;
		return this;
	}

	public void Result()
	{
		if (OnResult != null)
		{
			OnResult();
		}
	}

	public void NotifyEvent(ScriptEventID event_id)
	{
		EventManager.NotifyEvent(event_id, this);
	}

	public void NotifyButtonEvent(ButtonEventID event_id)
	{
		EventManager.NotifyButtonEvent(event_id, this);
	}

	/// <summary>
	/// Starts the named event script unless one of that name is already running; true when it
	/// was started.
	/// </summary>
	public bool EventStart(string script_name)
	{
		EventManager manager = MonoInstance<EventManager>.GetInstance();
		if (manager == null || string.IsNullOrEmpty(script_name) || !manager.IsCanCreateEventScript(script_name))
		{
			return false;
		}
		return EventManager.PlayEventScript(script_name, this) != null;
	}
}
