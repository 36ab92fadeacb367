/*
 * Uses the same approach, wait and slot 1 attack pattern as the plain slime, with a self-destruct
 * added. Once a hit brings the HP rate to m_limitHP or below, SetBombing starts skill slot 3 and
 * disables the DamageCollision child. When the active action ends, the enemy triggers OnBombing on
 * its own object ID once instead of the base handler.
 */
using System;
using UnityEngine;

/// <summary>
/// 大爆弾スライム
/// </summary>
public class MOB_201010001 : AIBase
{
	private bool m_waitRequest;
	private bool destructFrag;
	private bool isBombingDone;
	private int m_actionState;
	/// <summary>
	/// The threshold stays at 50 only if all three Probability checks in Start fail.
	/// </summary>
	private int m_limitHP = 50;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 5);
		// The checks run in order and stop at the first that passes: 20, then 10, then 30.
		if (Probability(30))
		{
			m_limitHP = 20;
		}
		else if (Probability(40))
		{
			m_limitHP = 10;
		}
		else if (Probability(30))
		{
			m_limitHP = 30;
		}
	}

	protected override void OnActiveActionEnd()
	{
		if (destructFrag == true)
		{
			// isBombingDone ensures OnBombing fires only once, even if more actions end
			// afterwards.
			if (isBombingDone == false)
			{
				OnBombing(battleData.ObjectID);
				isBombingDone = true;
			}
		}
		else
		{
			base.OnActiveActionEnd();
		}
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
		// The threshold is compared with the rate GetHpRateForAddDamage gives for this damage.
		// destructFrag makes the bombing start only once.
		if ((destructFrag == false) && (GetHpRateForAddDamage(damage) <= m_limitHP))
		{
			SetBombing();
		}
	}

	private void SetBombing()
	{
		ActivateSkillAttackAI(AISKILL.SLOT_03);
		destructFrag = true;
		Transform obj = transform.Find("DamageCollision");
		// If the DamageCollision child is missing, only the skill and flag take effect.
		if (obj != null) obj.gameObject.SetActive(false);
	}
}
