/// <summary>
/// Inherits all MOB_210040000 behaviour; the constructor only replaces the summon ID list.
/// </summary>
public class MOB_210040002 : MOB_210040000
{
	private MOB_210040002()
	{
		rockIdList = new System.Collections.Generic.List<uint>
		{
			253010002u
		};
	}
}
