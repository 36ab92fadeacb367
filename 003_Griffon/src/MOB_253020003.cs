using GriffonData;
using UnityEngine;

/// <summary>
/// 【海神の祠・試練】ベレトの泡　AI
/// </summary>
public class MOB_253020003 : MOB_253020000
{
	public MOB_253020003()
	{
		// Same burst target as the base class, set again explicitly.
		summonMobId = 210040000;
	}
}
