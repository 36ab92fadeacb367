/*
 * Runs a ground combat loop with an added hanging opening. Private param 0 holds the hanging
 * value. While it is 0, every finished action goes to HangingAction, which flies and attacks with
 * slot 4 inside 4 units, approaches inside 8, and otherwise waits. The first hit that brings the
 * HP rate to 30 or less fires slot 7, sets the value to 1 and clears any pending wait. After that,
 * finished actions reach the base handler and EnemyAttack's distance-and-roll logic, with its
 * normal and dash phases kept in private param 1.
 */
using System;
using System.Collections.Generic;

public class MOB_201020001 : AIBase
{
	private int m_hangingFrag;

	private bool m_waitRequest;

	private int m_actState;

	private const int ActStateIndex = 0;

	private const int ActStateIndex2 = 1;

	private int m_actionCount;

	public MOB_201020001()
	{
	}

	public override void Start()
	{
		base.Start();
		base.ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 1);
		StartRangeSenser(0.5f);
		m_hangingFrag = GetPrivateParam(0);
		m_actState = GetPrivateParam(1);
	}

	protected override void OnActiveActionEnd()
	{
		// A persisted 0 means hanging. The base handler is skipped entirely, so no ground turn
		// runs until OnDamage changes the value.
		if (m_hangingFrag == 0)
		{
			SwitchMoveMode(MOVEMODE.FLY);
			SwitchMoveMode(MOVEMODE.FLY_MOVE);
			HangingAction();
		}
		else
		{
			base.OnActiveActionEnd();
		}
	}

	public void HangingAction()
	{
		SwitchMoveMode(MOVEMODE.FLY);
		SwitchMoveMode(MOVEMODE.FLY_MOVE);
		if (m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.6f, 1.2f));
			m_waitRequest = false;
		}
		else if (base.TargetDistance < 4f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_04);
			// The next HangingAction call consumes this request, so each slot 4 attack is followed
			// by a 0.6 to 1.2 second pause.
			m_waitRequest = true;
		}
		else if (base.TargetDistance < 8.0)
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(1f, 2f));
		}
	}

	protected override void EnemyAttack()
	{
		// IDLE is set first, and each branch of the switch then picks MOVE or DASH itself.
		SwitchMoveMode(MOVEMODE.IDLE);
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
			// The roll runs 0 to 99. Under 2 units, slot 1 gets 90% and a step back 10%. Between 2
			// and 3 units, a step back plus a queued pause gets 40%.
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
		if (!(Math.Abs(myPosition.z - base.TargetObject.CachedTransform.position.z) < 2f))
		{
			ActivateAlignAxisZAI();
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
			// Two actions are requested back to back here: a random move around the current
			// position, then a slot 6 attack.
			ActivateSkillAttackAI(AISKILL.SLOT_06);
		}
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage / 20);
		// The check needs both conditions, so it fires once. After SetHanging(1) the first
		// condition is false, and later low-HP hits only add hate.
		if (m_hangingFrag == 0 && GetHpRateForAddDamage(damage) <= 30)
		{
			// Clearing m_waitRequest stops a pause left over from HangingAction from delaying the
			// first ground turn.
			ActivateSkillAttackAI(AISKILL.SLOT_07);
			SetHanging(1);
			m_waitRequest = false;
		}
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

	private void SetHanging(int state)
	{
		m_hangingFrag = state;
		SetPrivateParam(0, m_hangingFrag);
	}
}
