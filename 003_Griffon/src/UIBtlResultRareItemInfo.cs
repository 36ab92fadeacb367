/// <summary>
/// The popup that presents a rare item won from a treasure box: set up with the item and whether
/// its box effect was skipped, then opened; the box waits until it is closed.
/// </summary>
public class UIBtlResultRareItemInfo : WindowBase
{
	public Griffon.Models.ResultBaseModel.ResultItem Item { get; private set; }
	public bool IsEffectSkipped { get; private set; }

	public void Setup(Griffon.Models.ResultBaseModel.ResultItem item, bool isEffectSkipped)
	{
		Item = item;
		IsEffectSkipped = isEffectSkipped;
	}
}
