/*
 * Picks one enemy's combat moves. Start sets hate-peak targeting and a 0.5 range sensor, and reads
 * the act phase from private param 1. EnemyAttack then chooses a skill, a step back or a spacing
 * move from the target distance and a random roll. Sensing a stationary object adds hate and
 * switches to the dash phase.
 */
using System;
using System.Collections.Generic;

public class MOB_201020000 : AIBase
{
	private bool m_waitRequest;

	private int m_actState;

	private const int ActStateIndex = 1;

	private int m_actionCount;

	public MOB_201020000()
	{
	}

	public override void Start()
	{
		base.Start();
		base.ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1f, 1);
		StartRangeSenser(0.5f);
		m_actState = GetPrivateParam(1);
	}

	protected override void EnemyAttack()
	{
		// A wait request set by an earlier turn takes this whole turn as a short pause, so the
		// distance logic waits one call.
		if (m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1f));
			m_waitRequest = false;
			return;
		}
		switch (m_actState)
		{
		case 0:
		{
			// Random.Range with int bounds excludes the maximum, so a runs from 0 to 99. Under 2
			// units, a below 20 or from 30 up gives slot 1, 90% in all, and 20 to 29 gives a step
			// back, 10%.
			int a = UnityEngine.Random.Range(0, 100);
			SwitchMoveMode(MOVEMODE.MOVE);
			if (base.TargetDistance < 2f)
			{
				if (a < 20)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				else if (a < 30)
				{
					ActivateMoveBackwardsAI(1f);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
			}
			else if (base.TargetDistance < 3f)
			{
				if (a < 40)
				{
					ActivateMoveBackwardsAI(1f);
					m_waitRequest = true;
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
			}
			else if (base.TargetDistance < 7f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
			}
			else
			{
				ActivateKeepRangeAI(4f, 1f, false, UnityEngine.Random.Range(3f, 4f));
			}
			break;
		}
		case 1:
			SwitchMoveMode(MOVEMODE.DASH);
			// m_actionCount only grows on slot 3 uses below, so the fourth slot 3 moves the enemy
			// back to phase 0.
			if (m_actionCount > 2)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				SetActState(0);
			}
			if (base.TargetDistance < 2.5f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			}
			else if (base.TargetDistance < 5f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
				m_actionCount++;
			}
			else
			{
				ActivateKeepRangeAI(4f, 1f, false, UnityEngine.Random.Range(3f, 4f));
			}
			break;
		}
		UnityEngine.Vector3 myPosition = GetMyPosition();
		// This runs after whichever branch the switch took. If the target is 2 or more units off
		// along z, an axis-alignment move is also requested.
		if (!(Math.Abs(myPosition.z - base.TargetObject.CachedTransform.position.z) < 2f))
		{
			ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}

	protected override void EnemyStandby()
	{
		if (UnityEngine.Random.Range(0, 100) < 70)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
		}
		else
		{
			SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(0.4f, 0.7f), 1f, GetMyPosition()));
		}
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// The uint is cast to int and then integer-divided, so 39 damage adds 1 hate and anything
		// under 20 adds none.
		AddHate(attackerUID, (int)damage / 20);
	}

	protected override void OnSensedObject(List<BattleData> sensedObjects)
	{
		foreach (BattleData sensedObject in sensedObjects)
		{
			if (sensedObject.ConditionCtrl.IsStationary())
			{
				AddHate(sensedObject.ObjectID, 200);
				SetActState(1);
				break;
			}
		}
	}

	private void SetActState(int state)
	{
		m_actState = state;
		SetPrivateParam(1, m_actState);
	}
}
