using UnityEngine;

/// <summary>
/// フェンサー用自動化AI
/// </summary>
public class AutoBattleFighter : AutoBattleBase
{
	// 最小攻撃距離
	protected override float GetMinAttackDist()
	{
		// Close range: attacks between 1 and 2.5 units.
		return 1f;
	}

	// 最大攻撃距離
	protected override float GetMaxAttackDist()
	{
		return 2.5f;
	}
}
