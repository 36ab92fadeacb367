/// <summary>
/// The filter window QuestResultController opens behind the quest result (WindowIndex
/// QuestResult3DFilter); its look is art from the window's prefab. Opened once the open animation
/// has ended.
/// </summary>
public class UIBtlResult3DFilter : WindowBase
{
	public bool IsOpened()
	{
		return IsOpen() && !isDuringOpenAnimation;
	}
}
