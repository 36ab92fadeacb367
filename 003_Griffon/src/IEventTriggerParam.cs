/// <summary>
/// What an event trigger carries to the event scripts (the quest, the tutorial state, …);
/// each kind of parameter is its own class.
/// </summary>
public interface IEventTriggerParam
{
}
