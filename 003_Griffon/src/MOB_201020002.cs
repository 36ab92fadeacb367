/*
 * Controls an enemy that starts in a short hanging opening and then fights on the ground. While
 * private param 0 is 0, finished actions go to HangingAction. It fires slot 8 inside 3 units, and
 * after the following pause it writes 1, which ends hanging. Ground turns mix close attacks,
 * backing away and a counted set of slot 2 and 3 attacks. Flags set in one turn shape the next:
 * m_waitRequest, m_backStep and m_comboFrag.
 */
using System.Collections.Generic;

public class MOB_201020002 : AIBase
{
	private bool m_backStep;

	private bool m_comboFrag;

	private bool m_waitRequest;

	private int m_countAttack;

	private int m_hangingFrag;

	private const int ActStateIndex = 0;

	public MOB_201020002()
	{
	}

	public override void Start()
	{
		base.Start();
		base.ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1.5f, 1);
		StartRangeSenser(0.5f);
		m_hangingFrag = GetPrivateParam(0);
	}

	protected override void OnActiveActionEnd()
	{
		// Hanging is checked before the combo follow-up, so a pending combo waits until the
		// hanging opening ends.
		if (m_hangingFrag == 0)
		{
			HangingAction();
		}
		else if (m_comboFrag)
		{
			// A slot 2 attack that set m_comboFrag is chained straight into slot 3, and the next
			// ground turn then opens with a back step.
			ActivateSkillAttackAI(AISKILL.SLOT_03);
			m_comboFrag = false;
			m_backStep = true;
		}
		else
		{
			base.OnActiveActionEnd();
		}
	}

	public void HangingAction()
	{
		if (m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
			m_waitRequest = false;
			// The hanging value changes only here, after the pause that follows slot 8. So the
			// opening is one slot 8 attack plus a 0.1 to 0.2 second wait.
			SetHanging(1);
		}
		else if (base.TargetDistance < 3f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_08);
			m_waitRequest = true;
		}
		else if (base.TargetDistance < 8.0)
		{
			ActivateKeepRangeAI(6f, 1f, false, 2f);
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(1f, 2f));
		}
	}

	protected override void EnemyAttack()
	{
		if (m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.5f));
			m_waitRequest = false;
			return;
		}
		if (m_backStep)
		{
			// Backing away does not end the turn. The distance checks below still pick another
			// action in this call.
			ActivateKeepRangeAI(3f, 1f, true, 2f);
			m_backStep = false;
			m_waitRequest = true;
		}
		if (base.TargetDistance < 1.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			m_waitRequest = true;
		}
		else if (base.TargetDistance < 2.5f)
		{
			ActivateKeepRangeAI(3.5f, 1f, true, UnityEngine.Random.Range(3f, 4f));
			m_waitRequest = true;
		}
		else if (base.TargetDistance < 4f)
		{
			if (m_countAttack < 3)
			{
				// Each branch rolls again. That gives slot 3 26%, slot 2 with a pause 0.74 × 0.36
				// ≈ 27%, slot 2 with a combo 0.74 × 0.64 × 0.41 ≈ 19%, and a wait for the
				// remaining 28%.
				if (UnityEngine.Random.Range(0, 100) <= 25)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					m_countAttack++;
					m_backStep = true;
				}
				else if (UnityEngine.Random.Range(0, 100) <= 35)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_countAttack++;
					m_waitRequest = true;
				}
				else if (UnityEngine.Random.Range(0, 100) <= 40)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_comboFrag = true;
					m_countAttack++;
				}
				else
				{
					ActivateWaitAI(UnityEngine.Random.Range(1f, 2f));
				}
			}
			else if (m_countAttack >= 3)
			{
				// After three counted attacks this slot 2 attack resets the counter to 0, so the
				// roll-based choices return on the next turn in range.
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_countAttack = 0;
				m_waitRequest = true;
			}
			else
			{
				ActivateWaitAI(1f);
			}
		}
		else if (base.TargetDistance < 8f)
		{
			ActivateKeepRangeAI(4f, 1f, false, UnityEngine.Random.Range(3f, 4f));
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(1f, 2f));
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

	protected override void OnSensedObject(List<BattleData> sensedObjects)
	{
		foreach (BattleData sensedObject in sensedObjects)
		{
			if (sensedObject.ConditionCtrl.IsStationary())
			{
				AddHate(sensedObject.ObjectID, 200);
				break;
			}
		}
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Integer division: 20 damage adds 1 hate, and hits under 20 add none.
		AddHate(attackerUID, (int)damage / 20);
	}

	private void SetHanging(int state)
	{
		m_hangingFrag = state;
		SetPrivateParam(0, m_hangingFrag);
	}
}
