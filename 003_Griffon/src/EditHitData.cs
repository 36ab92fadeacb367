/// <summary>
/// The action editor's hit entry: a HitData made in the editor rather than read from codes.
/// </summary>
public class EditHitData : HitData
{
	public EditHitData() : base(null)
	{
	}
}
