/*
 * Runs a melee monster that picks an attack by distance and then repositions. After each attack,
 * m_waitRequest routes calls to AfterAttackAction, which moves around the target until
 * m_afterActionEnd is set. The next call then waits 0.5 s and clears both flags.
 */
using UnityEngine;
using System;
using GriffonData;

public class MOB_210020007 : AIBase
{
	bool m_waitRequest = false;
	bool m_afterActionEnd = false;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1f ,1);
	}

	protected override void EnemyAttack()
	{
		//攻撃後のwait
		if(m_waitRequest)
		{
			AfterAttackAction();
			return;
		}

		// Below 2 m the roll splits: 0–9 waits (10%), 10–49 uses SLOT_02 (40%) and 50–99 uses
		// SLOT_01 (50%).
		int actCd = UnityEngine.Random.Range(0 , 100);

		if(TargetDistance < 2f)
		{
			if(actCd < 10)
			{
				ActivateWaitAI(0.5f);
			}
			else if(actCd < 50)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_waitRequest = true;
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_waitRequest = true;
			}
		}
		else if(TargetDistance < 3.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_02);
			m_waitRequest = true;
		}
		else
		{
			ApproachAction();
		}
	}
	protected override void EnemyStandby()
	{
		ActivateWaitAI(2f);
	}



	public void NotHateAction()
	{
		// Wanders randomly around its current position, using two random range values.
		SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(1.3f, 1.6f) , UnityEngine.Random.Range(1.3f,1.5f) , CachedTransform.position));
	}
	public void ApproachAction()
	{
		// Within 1.5 m it arcs around the target; otherwise it approaches using a random 0.5–0.6
		// value.
		if(TargetDistance < 1.5f)
		{
			SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 1.5f, false));
		}
		else
		{
			ActivateApproachAI(UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}

	public void AfterAttackAction()
	{
		int actCd = UnityEngine.Random.Range(0 , 100);

		// A finished repositioning is closed on the following call with a 0.5 s wait.
		if(m_afterActionEnd)
		{
			ActivateWaitAI(0.5f);

			m_waitRequest = false;
			m_afterActionEnd = false;
			return;
		}

		//離れる
		if(TargetDistance < 1.5f)
		{
			// Below 1.5 m it backs off and finishes. Otherwise, 0–64 (65%) arcs with false and
			// finishes, while 65–99 arcs with true without finishing, so another repositioning
			// step follows.
			ActivateMoveBackwardsAI(1.5f);
			m_afterActionEnd = true;
		}
		//左回り
		else if(actCd < 65)
		{
			SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2f, false));
			m_afterActionEnd = true;
		}
		//外回り
		else
		{
			SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 2f, true));
		}

	}
	

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Each hit adds a flat 1 hate.
		AddHate(attackerUID, 1);
	}
}
