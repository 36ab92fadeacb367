/*
 * Heals when its chosen target is on its own team and otherwise just waits 1. HealAction
 * alternates between casting slot 01 on targets under 6.5 away and a 6.5 wait, and waits 1 when
 * the target is farther.
 */
using UnityEngine;

public class MOB_210110000 : AIBase
{
	private bool m_waitRequest;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHealMobOrTargetPlayer;
		AddUpdateHateForRange(0.5f, 1);
	}

	protected override void EnemyAttack()
	{
		if (battleData.TeamId == base.TargetObject.TeamId)
		{
			HealAction();
		}
		else
		{
			AttackAction();
		}
	}

	public void AttackAction()
	{
		ActivateWaitAI(1f);
	}

	public void HealAction()
	{
		if (m_waitRequest)
		{
			ActivateWaitAI(6.5f);
			m_waitRequest = false;
		}
		else if (base.TargetDistance < 6.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			m_waitRequest = true;
		}
		else
		{
			ActivateWaitAI(1f);
		}
	}

	public void ApproachAction()
	{
		ActivateApproachAI(Random.Range(0.5f, 0.6f));
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, 1);
	}
}
