/// <summary>
/// The action editor's event entry: an EventData made in the editor rather than read from codes.
/// </summary>
public class EditEventData : EventData
{
	public EditEventData() : base(null)
	{
	}
}
