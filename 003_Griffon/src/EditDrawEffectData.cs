/// <summary>
/// The action editor's effect entry: a DrawEffectData made in the editor rather than read from codes.
/// </summary>
public class EditDrawEffectData : DrawEffectData
{
	public EditDrawEffectData() : base(null)
	{
	}
}
