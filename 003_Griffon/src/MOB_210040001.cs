/// <summary>
/// Inherits all MOB_210040000 behaviour; the constructor only swaps in a different summon ID.
/// </summary>
public class MOB_210040001 : MOB_210040000
{
	private MOB_210040001()
	{
		rockIdList = new System.Collections.Generic.List<uint>
		{
			253010001u
		};
	}
}
