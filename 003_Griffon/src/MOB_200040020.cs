/*
 * Drives a monster through repeating combat phases that OnActiveActionEnd picks by checking flags
 * in a fixed order each time the current action ends. The order is an opening ground phase, then a
 * ceiling move, then a ceiling attack, then a second ground phase that loops back to the ceiling
 * move. Each phase method starts one action and advances the shared m_actionCount. On handover it
 * clears its own flag, sets the next one and resets m_actionCount to 0, so only one flag is set at
 * a time.
 */
using System;
using UnityEngine;

public class MOB_200040020 : AIBase
{
	bool m_groundFrag = true;
	bool m_groundFrag2 = false;
	bool m_ceilingMoveFrag = false;
	bool m_ceilingAttackFrag = false;
	/// <summary>
	/// Step counter shared by every phase: a budget in the ground phases and the switch case in the
	/// ceiling phases.
	/// </summary>
	int m_actionCount = 0;
	/// <summary>
	/// Counts the extra SLOT_06 uses in CeilingMove case 2 and is reset when that case moves on.
	/// </summary>
	int m_ceilingCount = 0;

	public MOB_200040020()
	{
	}

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		this.AddUpdateHateForRange(1.0f, 8);
	}

	protected override void OnActiveActionEnd()
	{
		if (m_groundFrag)
		{
			GroundAttack();
		}
		else if (m_groundFrag2)
		{
			this.SwitchMoveMode(MOVEMODE.MOVE);
			GroundAttack2();
		}
		else if (m_ceilingMoveFrag)
		{
			CeilingMove();
		}
		else if (m_ceilingAttackFrag)
		{
			CeilingAttack();
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
		}
	}

	public void GroundAttack()
	{
		// A close SLOT_01 adds 2 and other counted actions add 1, so two melee hits (0, 2, 4) or
		// four keep-range or wait actions end the phase; waiting beyond 6.5 adds nothing.
		if (m_actionCount < 4)
		{
			if (TargetDistance < 2.0f)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_actionCount += 2;
			}
			else if (TargetDistance < 6.5f)
			{
				// Integer Random.Range excludes 100, so this branch takes 71 of the 100 values.
				if (UnityEngine.Random.Range(0, 100) <= 70)
				{
					this.ActivateKeepRangeAI(3.0f, 1.0f, false, UnityEngine.Random.Range(3.0f, 4.0f));
					m_actionCount += 1;
				}
				else
				{
					this.ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
					m_actionCount += 1;
				}
			}
			else
			{
				this.ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
			}
		}
		else
		{
			this.ActivateWaitAI(UnityEngine.Random.Range(0.3f, 0.4f));
			m_ceilingMoveFrag = true;
			m_groundFrag = false;
			m_actionCount = 0;
		}
	}

	public void GroundAttack2()
	{
		// Three counted actions end the phase; the keep-range move beyond 3.5 is not counted.
		if (m_actionCount < 3)
		{
			if (TargetDistance < 2.0f)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_actionCount += 1;
			}
			else if (TargetDistance < 3.5f)
			{
				if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					this.ActivateSkillAttackAI(AISKILL.SLOT_05);
					m_actionCount += 1;
				}
				else
				{
					this.ActivateSkillAttackAI(AISKILL.SLOT_04);
					m_actionCount += 1;
				}
			}
			else
			{
				this.ActivateKeepRangeAI(3.0f, 1.0f, false, UnityEngine.Random.Range(3.0f, 4.0f));
			}
		}
		else
		{
			this.ActivateWaitAI(UnityEngine.Random.Range(0.3f, 0.4f));
			m_ceilingMoveFrag = true;
			m_groundFrag2 = false;
			m_actionCount = 0;
		}
	}

	public void CeilingMove()
	{
		// Case 0 steps (0, 0, -0.5) per action until z is -2.5 or less, then makes one small
		// offset move. Case 1 fires SLOT_06, and case 2 fires it twice more (m_ceilingCount 0, 1)
		// before dashing into SLOT_08. Case 3 makes a short random move and hands over to
		// CeilingAttack.
		switch (m_actionCount)
		{
		case 0:
			Vector3 nowPos = GetMyPosition();
			if (nowPos.z > -2.5f)
			{
				this.ActivateMoveAI(new Vector3(0.0f, 0.0f, -0.5f), GetMyPosition(), 1.0f);
			}
			else
			{
				this.ActivateMoveAI(new Vector3(0.1f, 0.0f, -0.1f), GetMyPosition(), 1.0f);
				m_actionCount = 1;
			}
			break;
		case 1:
			this.ActivateSkillAttackAI(AISKILL.SLOT_06);
			m_actionCount = 2;
			break;
		case 2:
			if (m_ceilingCount < 2)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_06);
				m_ceilingCount += 1;
			}
			else
			{
				this.SwitchMoveMode(MOVEMODE.DASH);
				this.ActivateSkillAttackAI(AISKILL.SLOT_08);
				m_actionCount = 3;
				m_ceilingCount = 0;
			}
			break;
		case 3:
			this.SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(0.3f, 0.6f), UnityEngine.Random.Range(0.3f, 0.5f), this.CachedTransform.position));
			m_actionCount = 0;
			m_ceilingMoveFrag = false;
			m_ceilingAttackFrag = true;
			break;
		}
	}

	public void CeilingAttack()
	{
		switch (m_actionCount)
		{
		// Case 0 holds range until the target is under 2.0 and SLOT_02 fires. Case 1 needs the
		// target under 2.0 again to use SLOT_03 and enter the second ground phase.
		case 0:
			if (TargetDistance < 2.0f)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_actionCount = 1;
			}
			else if (TargetDistance < 7.5f)
			{
				if (UnityEngine.Random.Range(0, 100) <= 80)
				{
					this.ActivateKeepRangeAI(3.0f, 1.0f, false, UnityEngine.Random.Range(3.0f, 4.0f));
				}
				else
				{
					this.SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(0.3f, 0.6f), UnityEngine.Random.Range(0.3f, 0.5f), this.CachedTransform.position));
				}
			}
			else
			{
				this.ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
			}
			break;
		case 1:
			if (TargetDistance < 2.0f)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_03);
				m_groundFrag2 = true;
				m_ceilingAttackFrag = false;
				m_actionCount = 0;
				this.SwitchMoveMode(MOVEMODE.MOVE);
			}
			else
			{
				this.ActivateKeepRangeAI(3.0f, 1.0f, false, UnityEngine.Random.Range(3.0f, 4.0f));
			}
			break;
		}
	}

	/// <summary>
	/// Each hit adds its full damage as hate toward the attacker.
	/// </summary>
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
}
