/*
 * Leaping enemy whose action loop dashes into EnemyAttack while a hate target exists, and
 * otherwise walks into a 1.5 to 2 s wait. EnemyAttack selects SLOT_01 in every distance band and
 * random branch. Its leading wait branch applies only when m_waitRequest or m_attacked is set.
 */
using UnityEngine;

/// <summary>
/// HP550　Dランク　とびかかる
/// サイズそのまま
/// 0:40%*2
/// 1:55%（キック）/25%（ぶつかる）/20%(でかいぶつかる)
/// 2:40%カウンター
/// 3:その場反撃
/// 4:移動反撃
/// </summary>
public class MOB_206020001 : AIBase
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
		// IsHatePeak picks the target from hate, which comes from OnDamage and the range rule
		// added here.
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
			float num = 1f;	//攻撃後なら間隔を開ける
			// The base wait is 1 to 1.5 s, or 2.5 to 3 s when m_attacked is set.
			if(m_attacked == true)
				num = num + 1.5f;
			ActivateWaitAI(Random.Range(num, num + 0.5f));

			m_waitRequest = false;
			m_attacked = false;
			return;
		}
				
		if(TargetDistance < 2f)
		{
			// Both outcomes of this 61 in 100 roll select SLOT_01.
			if(Random.Range(0, 100) <= 60)
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			else
				ActivateSkillAttackAI(AISKILL.SLOT_01);	//残しておく
		}
		else if(TargetDistance < 5.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);	//残しておく
		}
		else
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);	//残しておく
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
