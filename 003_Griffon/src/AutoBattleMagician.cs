using UnityEngine;

/// <summary>
/// 魔法使い用自動化AI
/// </summary>
public class AutoBattleMagician : AutoBattleBase
{
	// 最小攻撃距離
	protected override float GetMinAttackDist()
	{
		// Longer range: attacks between 3.5 and 5 units.
		return 3.5f;
	}

	// 最大攻撃距離
	protected override float GetMaxAttackDist()
	{
		return 5f;
	}
}
