/*
 * Runs the same phased ground and ceiling loop as the other griffon AI, but opens with a one-time
 * CeilingMoveFirst instead of a ground phase. After that the order is ceiling attack, second
 * ground phase, ceiling move, ceiling attack, and so on. OnActiveActionEnd dispatches on the flags
 * in priority order whenever an action ends. The phase methods share m_actionCount, which is set
 * to 0 on every handover so the next phase starts at its first case, and m_ceilingCount, which is
 * cleared when a ceiling move leaves its firing loop.
 */
using System;
using UnityEngine;

public class MOB_200040021 : AIBase
{
	/// <summary>
	/// True only until CeilingMoveFirst finishes; it outranks every other flag in
	/// OnActiveActionEnd.
	/// </summary>
	bool m_ceilingMoveFirst = true;
	bool m_groundFrag2 = false;
	bool m_ceilingMoveFrag = false;
	bool m_ceilingAttackFrag = false;
	int m_actionCount = 0;
	/// <summary>
	/// SLOT_06 repeat counter; it is reset to 0 on leaving the firing loop, so the next ceiling
	/// move starts from zero.
	/// </summary>
	int m_ceilingCount = 0;

	public MOB_200040021()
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
		if (m_ceilingMoveFirst)
		{
			CeilingMoveFirst();
		}
		else if (m_groundFrag2)
		{
			// MOVE mode is reasserted before every action of the second ground phase, undoing the
			// DASH set during the ceiling moves.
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
		if (m_actionCount < 4)
		{
			if (TargetDistance < 2.0f)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_actionCount += 2;
			}
			else if (TargetDistance < 6.5f)
			{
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
			m_actionCount = 0;
		}
	}

	public void GroundAttack2()
	{
		// Each SLOT_01, SLOT_04 or SLOT_05 counts 1, so three attacks end the phase; the
		// keep-range move beyond 3.5 is not counted, so a far target keeps the phase going.
		if (m_actionCount < 3)
		{
			if (TargetDistance < 2.0f)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_01);
				m_actionCount += 1;
			}
			else if (TargetDistance < 3.5f)
			{
				// Integer Random.Range excludes 100, so SLOT_05 gets 51 of the 100 values and
				// SLOT_04 the other 49.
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

	public void CeilingMoveFirst()
	{
		// Case 0 steps (0, 0, -1.0) until z is -3.2 or less, then fires SLOT_06 at once. Case 1
		// keeps firing SLOT_06 until the target comes within 2.0, then dashes off with a random
		// move. Case 2 makes one more random move and hands over to CeilingAttack.
		switch (m_actionCount)
		{
		case 0:
			Vector3 nowPos = GetMyPosition();
			if (nowPos.z > -3.2f)
			{
				this.ActivateMoveAI(new Vector3(0.0f, 0.0f, -1.0f), GetMyPosition(), 1.0f);
			}
			else
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_06);
				m_actionCount = 1;
			}
			break;
		case 1:
			if (TargetDistance < 2.0f)
			{
				this.SwitchMoveMode(MOVEMODE.DASH);
				this.SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(0.3f, 0.6f), UnityEngine.Random.Range(0.3f, 0.5f), this.CachedTransform.position));
				m_actionCount = 2;
				m_ceilingCount = 0;
			}
			else
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_06);
				m_ceilingCount += 1;
			}
			break;
		case 2:
			this.SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(0.3f, 0.6f), UnityEngine.Random.Range(0.3f, 0.5f), this.CachedTransform.position));
			m_actionCount = 0;
			m_ceilingMoveFirst = false;
			m_ceilingAttackFrag = true;
			break;
		}
	}

	public void CeilingMove()
	{
		// Works like CeilingMoveFirst but stops at z -3.0 and fires exactly three SLOT_06: one on
		// arrival and two more while m_ceilingCount goes from 0 to 2. It then dashes and makes two
		// random moves.
		switch (m_actionCount)
		{
		case 0:
			Vector3 nowPos = GetMyPosition();
			if (nowPos.z > -3.0f)
			{
				this.ActivateMoveAI(new Vector3(0.0f, 0.0f, -1.0f), GetMyPosition(), 1.0f);
			}
			else
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_06);
				m_actionCount = 1;
			}
			break;
		case 1:
			if (m_ceilingCount < 2)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_06);
				m_ceilingCount += 1;
			}
			else
			{
				this.SwitchMoveMode(MOVEMODE.DASH);
				this.SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(0.3f, 0.6f), UnityEngine.Random.Range(0.3f, 0.5f), this.CachedTransform.position));
				m_actionCount = 2;
				m_ceilingCount = 0;
			}
			break;
		case 2:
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
		// Case 0 keeps its distance until the target is under 2.0 and SLOT_02 fires; beyond 7.5 it
		// only waits. Case 1 needs the target under 2.0 again for SLOT_03, which ends the ceiling
		// phase.
		case 0:
			if (TargetDistance < 2.0f)
			{
				this.ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_actionCount = 1;
			}
			else if (TargetDistance < 7.5f)
			{
				// 81 of the 100 values keep range, and the rest wander randomly near the current
				// position.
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

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Each hit adds its full damage as hate toward the attacker.
		AddHate(attackerUID, (int)damage);
	}
}
