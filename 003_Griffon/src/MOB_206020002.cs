/*
 * Spell-casting enemy. With a hate target it dashes into EnemyAttack; otherwise it walks, and in
 * standby it waits 0.8 to 1 s on 70 of 100 rolls or wanders randomly around its own position.
 * EnemyAttack uses SLOT_01 under 2 units, keeps its range under 6, and waits beyond that. Each of
 * these is followed by a recovery wait on the next call.
 */
using UnityEngine;

/// <summary>
/// HP550　レア　魔法を使う
/// サイズそのまま
/// 0:40%カウンター
/// 1:55%（キック）/25%（ぶつかる）/20%(でかいぶつかる)
/// 2:40%カウンター
/// 3:その場反撃
/// 4:移動反撃
/// </summary>
public class MOB_206020002 : AIBase
{
	private bool m_attacked;	//攻撃時間確保用フラグ
	private bool m_waitRequest = false;	//待機予約用
	
	//============================================================
	// Unity Callback
	//============================================================

	public override void Start()
	{
		base.Start();
		
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(2f, 3);
	}
	
	protected override void OnActiveActionEnd()
	{
		if(IsExistHateTarget())
		{
			SwitchMoveMode(MOVEMODE.DASH);
			EnemyAttack();
		}
		else if(IsExistHateTarget() == false)
		{
			SwitchMoveMode(MOVEMODE.MOVE);	//0:通常移動
			EnemyStandby();
		}
	}
	//============================================================
	
	//============================================================
	// AI
	//============================================================
	
	protected override void EnemyAttack()
	{
		if(m_waitRequest == true || m_attacked == true)
		{
			// After SLOT_01 the wait is 2 to 2.5 s; after keep-range or the long wait it is 0.5 to
			// 1 s.
			float num = 0.5f;	//攻撃後なら間隔を開ける
			if(m_attacked == true)
				num = num + 1.5f;
			ActivateWaitAI(Random.Range(num, num + 0.5f));

			m_waitRequest = false;
			m_attacked = false;
			return;
		}
				
		if(TargetDistance < 2f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			m_attacked = true;
		}
		else if(TargetDistance < 6)
		{
			ActivateKeepRangeAI(1.3f, 0.5f, false, Random.Range(2f, 3f));
			m_waitRequest = true;
		}
		else
		{
			ActivateWaitAI(Random.Range(2.5f, 3f));
			m_waitRequest = true;
		}
	}
	
	protected override void EnemyStandby()
	{
		// Random.Range(0, 100) < 70 holds for 70 of the 100 possible values.
		if(Random.Range(0, 100) < 70)
		{
			ActivateWaitAI(Random.Range(0.8f, 1f));
		}
		else
		{
			SetActiveAction(new AIMoveRandomlyRange(Random.Range(0.4f, 0.7f), 1f, (GetMyPosition())));
		}
	}
		
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
	//============================================================
}
