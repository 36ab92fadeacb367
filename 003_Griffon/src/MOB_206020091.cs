/*
 * Boss that flinches, using the same hate-driven loop: it dashes into EnemyAttack when a hate
 * target exists, and otherwise walks into EnemyStandby. EnemyStandby wanders near its own position
 * on 81 of 100 rolls and otherwise waits briefly. Under 2 units, EnemyAttack uses SLOT_01 on a 46
 * in 100 roll or else wanders; under 8 it keeps range; beyond that it waits. A recovery wait
 * follows SLOT_01, keep-range and the long wait, but not the wander.
 */
using UnityEngine;

/// <summary>
/// ひるむボス
/// HP X
/// Uランク
/// 重い
/// サイズそのまま
/// 0:50%
/// 1:55%（キック）/25%（ぶつかる）/20%(でかいぶつかる)
/// 2:40%カウンター
/// 3:その場反撃
/// 4:移動反撃
/// </summary>
public class MOB_206020091 : AIBase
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
		AddUpdateHateForRange(1f, 3);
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
			float num = 0.5f;	//攻撃後なら間隔を開ける
			// After SLOT_01 the wait is 0.7 to 1.2 s; otherwise it is 0.5 to 1 s.
			if(m_attacked == true)
				num = num + 0.2f;
			ActivateWaitAI(Random.Range(num, num + 0.5f));

			m_waitRequest = false;
			m_attacked = false;
			return;
		}
				
		if(TargetDistance < 2f)
		{
			// Random.Range(0, 100) <= 45 holds for 46 of 100 values. The other 54 start a random
			// move that sets neither flag.
			if(Random.Range(0, 100) <= 45)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_attacked = true;
			}
			else
				SetActiveAction(new AIMoveRandomlyRange(
					Random.Range(1.3f, 1.6f), Random.Range(1.3f, 1.5f), GetMyPosition()));
		}
		else if(TargetDistance < 8)
		{
			ActivateKeepRangeAI(1f, 0.5f, false, Random.Range(0.6f, 1f));
			m_waitRequest = true;
		}
		else
		{
			ActivateWaitAI(Random.Range(1f, 2f));
			m_waitRequest = true;
		}
	}
	
	protected override void EnemyStandby()
	{
		// Random.Range(0, 100) <= 80 holds for 81 of 100 values.
		if(Random.Range(0, 100) <= 80)
		{
			SetActiveAction(new AIMoveRandomlyRange(
					Random.Range(0.3f, 0.6f), Random.Range(0.4f, 0.5f), GetMyPosition()));
		}
		else
		{
			ActivateWaitAI(Random.Range(0.5f, 0.7f));
		}
	}
		
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
	//============================================================
}
