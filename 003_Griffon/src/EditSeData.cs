/// <summary>
/// The action editor's sound entry: a SeData made in the editor rather than read from codes.
/// </summary>
public class EditSeData : SeData
{
	public EditSeData() : base(null)
	{
	}
}
