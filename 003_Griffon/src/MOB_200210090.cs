/*
 * Targets the peak-hate enemy, and every hit adds its damage as hate. Attack turns alternate:
 * first a random 5 to 8 s wait, because m_waitRequest starts true, then one skill slot. Standby
 * waits 0.8 to 1 s.
 */
using System;
using UnityEngine;

/// <summary>
/// プリンス・スライム
/// </summary>
public class MOB_200210090 : AIBase
{
	private bool m_waitRequest = true;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1.5f, 1);
	}

	protected override void EnemyAttack()
	{
		if (m_waitRequest == true)
		{
			ActivateWaitAI(UnityEngine.Random.Range(5f, 8f));
			m_waitRequest = false;
			return;
		}

		// For example, r from 0 to 29 picks slot 1, r from 30 to 59 picks slot 2, and r from 60 to
		// 99 picks slot 3.
		int r = UnityEngine.Random.Range(0, 100);	// [0, 100)
		if (r < 30)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
		}
		else if (r < 60)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_02);
		}
		else
		{
			ActivateSkillAttackAI(AISKILL.SLOT_03);
		}

		m_waitRequest = true;
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
}
