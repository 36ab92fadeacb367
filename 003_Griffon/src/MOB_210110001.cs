/*
 * Runs an attack cycle whose state and count persist in private parameter slots 1 and 2 through
 * SetActionState and SetActCount. State 0 attacks by distance and counts; at four it goes to state
 * 1, which attacks once, resets the count and hate, and moves to state 2, whose single slot 01
 * returns to state 0. After each attack in state 0 or 1, the next call waits 3 through
 * AfterAttackAction.
 */
using UnityEngine;

public class MOB_210110001 : AIBase
{
	private const int ActStateIndex = 1;

	private const int ActStateIndex2 = 2;

	private bool m_waitRequest;

	private bool m_waitRequest2;

	private int m_actState;

	private int m_actCount;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.3f, 1);
		m_actState = GetPrivateParam(1);
		m_actCount = GetPrivateParam(2);
	}

	protected override void EnemyAttack()
	{
		int num = Random.Range(0, 100);
		// m_waitRequest is cleared right here, so the post-attack wait takes exactly one call.
		if (m_waitRequest)
		{
			AfterAttackAction();
			m_waitRequest = false;
			return;
		}
		if (m_waitRequest2)
		{
			ActivateWaitAI(1f);
			m_waitRequest2 = false;
			return;
		}
		switch (m_actState)
		{
		case 0:
			if (m_actCount >= 4)
			{
				ActivateWaitAI(1f);
				SetActionState(1);
				break;
			}
			// Under 3.5 the slot depends on player count; from 3.5 to under 6.5 it is 70% slot 03
			// and 30% slot 01; farther away it is slot 01.
			if (base.TargetDistance < 3.5f)
			{
				if (GetPlayerCount() > 1)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
				m_waitRequest = true;
			}
			else if (base.TargetDistance < 6.5f)
			{
				if (num < 70)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				m_waitRequest = true;
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_waitRequest = true;
			}
			m_waitRequest = true;
			// m_actCount += 1 updates the field before SetActCount saves it; for example, 3
			// becomes 4, so the next call moves to state 1.
			SetActCount(m_actCount += 1);
			break;
		case 1:
			if (base.TargetDistance < 5f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_04);
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			}
			m_waitRequest = true;
			SetActionState(2);
			SetActCount(0);
			ResetHate();
			break;
		case 2:
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			SetActionState(0);
			break;
		}
	}

	public void AfterAttackAction()
	{
		ActivateWaitAI(3f);
	}

	private void SetActionState(int state)
	{
		m_actState = state;
		SetPrivateParam(1, m_actState);
	}

	private void SetActCount(int state)
	{
		m_actCount = state;
		SetPrivateParam(2, m_actCount);
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, 1);
	}
}
