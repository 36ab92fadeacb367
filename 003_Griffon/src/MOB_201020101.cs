/// <summary>
/// Runs an enemy that starts hanging and drops into ground combat. m_hangingFrag starts true and is
/// not stored anywhere else, so each new instance opens in the hanging phase. During it, every
/// finished action goes to HangingAction, which alternates slot 4 attacks inside 3 units with
/// pauses. Spacing is used inside 8 units and a wait farther out. OnDamage clears the flag, and
/// finished actions then follow the combo rule and the distance-driven EnemyAttack.
/// </summary>
public class MOB_201020101 : AIBase
{
	private bool m_backStep;

	private bool m_comboFrag;

	private bool m_waitRequest;

	private int m_countAttack;

	private bool m_hangingFrag = true;

	public MOB_201020101()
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
		// Hanging takes priority over the combo follow-up and the base handler, so no ground turn
		// starts until the flag is cleared.
		if (m_hangingFrag)
		{
			HangingAction();
		}
		else if (m_comboFrag)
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

	public void HangingAction()
	{
		if (m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.6f, 1.2f));
			m_waitRequest = false;
		}
		else if (base.TargetDistance < 3f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_04);
			// The next HangingAction call consumes this request as a 0.6 to 1.2 second wait before
			// slot 4 can fire again.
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
			// The turn does not end here. The distance checks below still choose another action in
			// this call.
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
				// The odds match a chain of fresh rolls: slot 3 about 26%, slot 2 with a pause
				// 27%, slot 2 into a slot 3 combo 19%, otherwise a wait.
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
			// A random move around the current position is requested first, then a slot 6 attack,
			// in the same call.
			ActivateSkillAttackAI(AISKILL.SLOT_06);
		}
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Each point of damage adds one hate.
		AddHate(attackerUID, (int)damage);
		// While hanging, the first hit that leaves HP at or below 30% starts slot 7 once.
		if (m_hangingFrag && GetHpRateForAddDamage(damage) <= 30)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_07);
			m_hangingFrag = false;
			m_waitRequest = false;
		}
	}
}
