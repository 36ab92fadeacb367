using GriffonData;
using UnityEngine;

/// <summary>
/// 【海神の祠・試練】アスモの泡　AI
/// </summary>
public class MOB_253020001 : MOB_253020000
{
	public MOB_253020001()
	{
		// Bursts into a different monster than the base bubble.
		summonMobId = 210040001;
	}
}
