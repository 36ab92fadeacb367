/*
 * Targets whoever holds the most hate, adds each hit's damage as hate, and after every active
 * action only waits 0.8 to 1.0 seconds.
 */
using UnityEngine;

/// <summary>
/// 【海神の祠・試練】ベリアルの泡　AI
/// </summary>
public class MOB_253010000 : AIBase
{
	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
	}

	// アクティブの動きが終了した時に呼ばれる
	protected override void OnActiveActionEnd()
	{
		EnemyAttack();
	}

	// 敵の攻撃
	protected override void EnemyAttack()
	{
		// 待機0.8〜1.0
		ActivateWaitAI(Random.Range(0.8f, 1.0f));
	}

	// 攻撃を食らった
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// ダメージ値分ヘイトを加算
		AddHate(attackerUID, (int)damage);
	}
}
