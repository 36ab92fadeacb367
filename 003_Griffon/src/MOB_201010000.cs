/*
 * Moves toward the peak-hate target until it is closer than 1.5. It then waits once, because
 * m_actionState becomes 1 and is never reset. After that, each close turn uses skill slot 1, and
 * the next turn is a 1 to 1.5 s wait. m_waitRequest starts false, so the first turn is not a wait.
 */
using System;
using UnityEngine;

/// <summary>
/// スライムサイズ
/// </summary>
public class MOB_201010000 : AIBase
{
	private bool m_waitRequest;
	private int m_actionState;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 5);
	}

	protected override void EnemyAttack()
	{
		if (m_waitRequest == true)
		{
			ActivateWaitAI(UnityEngine.Random.Range(1f, 1.5f));
			m_waitRequest = false;
			return;
		}
		if (TargetDistance < 1.5f)
		{
			if (m_actionState == 0)
			{
				ActivateWaitAI(UnityEngine.Random.Range(1f, 1.5f));
				m_actionState = 1;
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_waitRequest = true;
			}
		}
		else
		{
			// Out of range, it approaches again, and m_actionState keeps its value.
			ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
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
