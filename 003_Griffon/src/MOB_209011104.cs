using UnityEngine;

/// <summary>
/// Hate also comes from the guard object, and it stands still when idle.
/// </summary>
public class MOB_209011104 : MOB_209011103
{
	protected override void StartImpl()
	{
		//ヘイト計算優先度設定.
		ChoiceTargetFunction = IsHatePeak;

		//常時索敵.
		AddUpdateHateForGuardObject(1.5f, 1);
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
		ActivateWaitAI( Random.Range( 0.8f, 1f ) );
	}

	/// <summary>
	/// 被ダメージ通知ハンドラ.
	/// </summary>
	/// <param name="attackerUID">攻撃者UID.</param>
	/// <param name="damage">ダメージ値.</param>
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		//ダメージ比例のヘイト.
		if ( Probability( 60 ) )
		{
			// Only 60% of hits count, at a tenth of the damage; integer division makes hits under
			// 10 add 0.
			AddHate(attackerUID, (int)damage / 10);
		}
	}
}
