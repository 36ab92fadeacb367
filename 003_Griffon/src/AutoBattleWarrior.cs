using UnityEngine;

/// <summary>
/// 武道家用自動化AI
/// </summary>
public class AutoBattleWarrior : AutoBattleBase
{
	// 最小攻撃距離
	protected override float GetMinAttackDist()
	{
		// Same range as the fighter: attacks between 1 and 2.5 units.
		return 1f;
	}

	// 最大攻撃距離
	protected override float GetMaxAttackDist()
	{
		return 2.5f;
	}

}
