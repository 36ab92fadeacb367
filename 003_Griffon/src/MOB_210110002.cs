/*
 * Targets the nearest mob and alternates on every call between casting slot 01 and a 12 wait.
 */
using UnityEngine;

public class MOB_210110002 : AIBase
{
	private bool m_waitRequest;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsNearestMobForNpc;
		AddUpdateHateForRange(0.5f, 1);
	}

	protected override void EnemyAttack()
	{
		if (m_waitRequest)
		{
			// This wait returns, so the skill below is not issued in the same call.
			ActivateWaitAI(12f);
			m_waitRequest = false;
			return;
		}
		ActivateSkillAttackAI(AISKILL.SLOT_01);
		m_waitRequest = true;
	}

	/// <summary>
	/// Distance-gated variant: waits 1 after a cast, casts under 6.5, otherwise approaches; it
	/// shares m_waitRequest with EnemyAttack.
	/// </summary>
	public void AttackAction()
	{
		if (m_waitRequest)
		{
			ActivateWaitAI(1f);
			m_waitRequest = false;
		}
		else if (base.TargetDistance < 6.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			m_waitRequest = true;
		}
		else
		{
			ApproachAction();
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
