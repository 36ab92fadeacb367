/*
 * Walking enemy that chooses a new action each time one ends. With a hate target it dashes into
 * EnemyAttack; without one it walks and waits 1.5 to 2 s. EnemyAttack reserves a 1 to 1.5 s wait
 * after close attacks and chooses by distance: under 2 units SLOT_03 or SLOT_01, under 4 SLOT_02
 * on a 41 in 100 roll, under 6 a short approach, otherwise a wait. Hate comes from damage taken
 * and the range rule set in Start.
 */
using UnityEngine;

/// <summary>
/// HP550　Eランク　歩いている
/// サイズはんぶん
/// 0:三回に一度は出す
/// 1:55%（キック）/25%（ぶつかる）/20%(でかいぶつかる)
/// 2:40%カウンター
/// 3:その場反撃
/// 4:移動反撃
/// </summary>
public class MOB_206020000 : AIBase
{
	private bool m_attacked;	//攻撃時間確保用フラグ
	private bool m_waitRequest = false;	//待機予約用
	
	private bool m_firstAction;	//3をまだ一度も使ってないか
	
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
			// When m_attacked is set, the wait grows to 2.5 to 3 s.
			float num = 1f;	//攻撃後なら間隔を開ける
			if(m_attacked == true)
				num = num + 1.5f;
			ActivateWaitAI(Random.Range(num, num + 0.5f));

			m_waitRequest = false;
			m_attacked = false;
			return;
		}
				
		if(TargetDistance < 2f)
		{
			if(m_firstAction == false)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
				m_waitRequest = true;
				m_firstAction = true;
			}
			else
			{
				if(Random.Range(0, 100) <= 40)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
					m_waitRequest = true;
					m_firstAction = false;
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					m_waitRequest = true;
				}
			}
		}
		else if(TargetDistance < 4f)
		{
			if(Random.Range(0, 100) <= 40)
				ActivateSkillAttackAI(AISKILL.SLOT_02);
			else
				ActivateWaitAI(Random.Range(2f, 2.5f));
		}
		else if(TargetDistance < 6f)
		{
			ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
		}
		else
		{
			ActivateWaitAI(Random.Range(0.8f, 1f));
		}
	}
	
	protected override void EnemyStandby()
	{
		ActivateWaitAI(Random.Range(1.5f, 2f));
	}
		
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
	//============================================================
}
