using UnityEngine;

/// <summary>
/// GIL-1083 MOB_209020004_AI（４Fレイドギルド.
/// </summary>
public class MOB_209020004 : MOB_209020002
{
	/// <summary>
	/// Keeps the MOB_209020002 attack logic but draws hate from the guard object within 1 unit.
	/// </summary>
	protected override void StartImpl()
	{
		//ヘイト計算優先度設定.
		ChoiceTargetFunction = IsHatePeak;

		//ガードオブジェクトも視野にいれる.
		AddUpdateHateForGuardObject(1f, 4);
	}

	/// <summary>
	/// 対象ターゲットがいない(待機時更新).
	/// </summary>
	protected override void EnemyStandby()
	{
		// Idle turns only wait.
		ActivateWaitAI( Random.Range( 0.8f, 1f ) );
	}

	/// <summary>
	/// 被ダメージ通知ハンドラ.
	/// </summary>
	/// <param name="attackerUID">攻撃者UID.</param>
	/// <param name="damage">ダメージ値.</param>
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		//固定値のヘイト.
		AddHate(attackerUID, 1);
	}
}
