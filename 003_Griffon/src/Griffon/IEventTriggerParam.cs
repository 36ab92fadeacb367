namespace Griffon
{
	/// <summary>
	/// Marker for the values an EventTrigger carries to the event scripts (quest, item, skill, ...).
	/// </summary>
	public interface IEventTriggerParam
	{
	}
}
