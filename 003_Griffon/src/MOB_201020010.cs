/// <summary>
/// Runs a ground-only fighter that uses hate-peak targeting. Finished actions can chain a slot 2
/// attack into slot 3 when m_comboFrag is set. Each EnemyAttack picks by distance: slot 1 under 2
/// units, backing off under 3, a counted roll of slot 2 and 3 attacks under 6, and spacing under 8.
/// Flags carry pauses and back steps into the next turn.
/// </summary>
public class MOB_201020010 : AIBase
{
	private bool m_backStep;

	private bool m_comboFrag;

	private bool m_waitRequest;

	private int m_countAttack;

	public MOB_201020010()
	{
	}

	public override void Start()
	{
		base.Start();
		base.ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1.5f, 3);
	}

	protected override void OnActiveActionEnd()
	{
		// The combo flag is set only by the roll branch below. Slot 3 then runs as soon as the
		// slot 2 action ends, and the next turn starts with a back step.
		if (m_comboFrag)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_03);
			m_comboFrag = false;
			m_backStep = true;
		}
		else
		{
			base.OnActiveActionEnd();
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
			// This back step keeps a range of 6. The turn then goes on to the distance checks, so
			// a second action is chosen in the same call.
			ActivateKeepRangeAI(6f, 1f, true, 2f);
			m_backStep = false;
			m_waitRequest = true;
		}
		if (base.TargetDistance < 2f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			m_waitRequest = true;
		}
		else if (base.TargetDistance < 3f)
		{
			ActivateKeepRangeAI(5f, 1f, true, UnityEngine.Random.Range(3f, 4f));
			m_waitRequest = true;
		}
		else if (base.TargetDistance < 6f)
		{
			if (m_countAttack < 3)
			{
				// The rolls are independent: about 26% slot 3, 27% slot 2 with a pause, 19% slot 2
				// with a combo, and 28% a 1 to 2 second wait.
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
				// After the third counted attack, the next turn in range always uses slot 2 and
				// resets the counter.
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

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// The full damage becomes hate, so a 150 damage hit adds 150.
		AddHate(attackerUID, (int)damage);
	}
}
