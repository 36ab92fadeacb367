/// <summary>
/// Runs a boss loop on two timers in Update. m_noDamageTime switches on active attacking once it
/// passes m_waitTimeComparison. m_diveCount starts a dive when it passes m_diveTimeComparison. In
/// dive mode every finished action advances DiveAttack's step machine instead of the base handler.
/// When the target starts a skill nearby, counter flags are set, and EnemyAttack serves them before
/// normal distance choices. Falling HP bands shorten the timers.
/// </summary>
public class MOB_201030000 : AIBase
{
	private bool m_waitRequest;

	private float m_noDamageTime;

	private float m_diveCount;

	private bool m_onActive;

	private bool m_restHp60;

	private bool m_restHp40;

	private bool m_restHp30;

	private bool m_restHp20;

	private bool m_counterFlag1;

	private bool m_counterFlag2;

	private float m_diveTime;

	private int m_diveStep;

	private bool m_diveMode;

	/// <summary>
	/// Seconds without a dive start before m_onActive turns on. HP bands lower it to 8, 6 or 3.
	/// </summary>
	private float m_waitTimeComparison = 10f;

	/// <summary>
	/// Seconds of non-dive time before a dive begins. HP bands lower it to 15, 10 or 5.
	/// </summary>
	private float m_diveTimeComparison = 20f;

	/// <summary>
	/// Seconds step 2 keeps approaching before the dive finishes.
	/// </summary>
	private float m_diveOver = 3f;

	public MOB_201030000()
	{
	}

	public override void Start()
	{
		base.Start();
		StartImpl();
	}

	protected virtual void StartImpl()
	{
		base.ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 5);
	}

	protected override void Update()
	{
		base.Update();
		// This timer is reset only when a dive starts, so with the default 10 the boss turns
		// active 10 seconds after each dive begins.
		m_noDamageTime += UnityEngine.Time.deltaTime;
		if (m_diveMode)
		{
			m_diveTime += UnityEngine.Time.deltaTime;
		}
		else
		{
			// The count grows only outside dive mode. With the default 20, the next dive starts 20
			// seconds after the last one ends.
			m_diveCount += UnityEngine.Time.deltaTime;
			if (m_diveCount > m_diveTimeComparison)
			{
				m_diveMode = true;
				m_diveCount = 0f;
				m_noDamageTime = 0f;
				// Starting a dive turns active attacking off and rewinds the step machine to 0.
				m_onActive = false;
				m_diveTime = 0f;
				m_diveStep = 0;
			}
		}
		if (m_noDamageTime > m_waitTimeComparison)
		{
			m_onActive = true;
		}
	}

	protected override void OnActiveActionEnd()
	{
		if (m_diveMode)
		{
			DiveAttack();
		}
		else
		{
			base.OnActiveActionEnd();
		}
	}

	protected override void EnemyAttack()
	{
		// Priority order: a pending pause, then the rush counter, then the other counter, then
		// active attacks. Without m_onActive there is only a short wait.
		if (m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.5f, 0.8f));
			m_waitRequest = false;
		}
		else if (m_counterFlag1)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_06);
			m_waitRequest = true;
			m_counterFlag1 = false;
		}
		else if (m_counterFlag2)
		{
			if (Probability(50))
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
			}
			m_waitRequest = true;
			m_counterFlag2 = false;
		}
		else if (m_onActive)
		{
			if (base.TargetDistance < 2.5f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
			}
			else if (base.TargetDistance < 3.5f)
			{
				ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
			}
			else if (base.TargetDistance < 12.5f)
			{
				if (Probability(15))
				{
					ActivateSkillAttackAI(AISKILL.SLOT_06);
				}
				else
				{
					ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
				}
			}
			else if (base.TargetDistance < 30.5f)
			{
				ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
			}
			else
			{
				ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.5f));
			}
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.5f));
		}
	}

	public void DiveAttack()
	{
		if (m_diveStep == 0)
		{
			// Step 0 fires slot 4 and switches to DASH. Each later step runs when the previous
			// action ends.
			ActivateSkillAttackAI(AISKILL.SLOT_04);
			SwitchMoveMode(MOVEMODE.DASH);
			m_diveStep++;
		}
		else if (m_diveStep == 1)
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(1f, 1.5f));
			// The approach time starts here, so m_diveOver counts from the first approach.
			m_diveTime = 0f;
			m_diveStep++;
		}
		else if (m_diveStep == 2)
		{
			// With m_diveOver at 3, approaches repeat until 3 seconds have passed. Only then does
			// the machine move on to a short wait.
			if (m_diveTime < m_diveOver)
			{
				ActivateApproachAI(1f, UnityEngine.Random.Range(1f, 1.5f));
				return;
			}
			ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
			m_diveStep++;
		}
		else if (m_diveStep == 3)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_05);
			SwitchMoveMode(MOVEMODE.MOVE);
			// Step 3 lands slot 5, returns to MOVE and leaves dive mode. The step stays at 3 until
			// the next dive resets it to 0.
			m_diveMode = false;
			m_diveTime = 0f;
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
		}
	}

	protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
	{
		// Counters are armed only outside a dive, inside 10 units and while facing the target.
		// RUSH_100 arms counter 1 and any other skill arms counter 2, with each assignment
		// clearing the other flag.
		if (!m_diveMode && base.TargetDistance < 10f && IsConfrontTarget())
		{
			m_counterFlag1 = skill.skillType == Solleren.Griffon.Network.SKILL_ACTION_TYPE.RUSH_100;
			m_counterFlag2 = !(skill.skillType == Solleren.Griffon.Network.SKILL_ACTION_TYPE.RUSH_100);
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
	}

	protected override void OnDamage(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		AddHate(attackerUID, (int)damage);
		// Bands are checked from lowest to highest, and each match also marks the bands above it.
		// A first hit that takes HP to 25% applies only the 30% band: m_diveOver becomes 2 and the
		// dive interval 5, and the wait threshold stays at 10.
		if (!m_restHp20 && GetHpRateForAddDamage(damage) <= 20)
		{
			m_restHp20 = true;
			m_restHp30 = true;
			m_restHp40 = true;
			m_restHp60 = true;
			m_waitTimeComparison = 3f;
		}
		else if (!m_restHp30 && GetHpRateForAddDamage(damage) <= 30)
		{
			m_restHp30 = true;
			m_restHp40 = true;
			m_restHp60 = true;
			m_diveOver = 2f;
			m_diveTimeComparison = 5f;
		}
		else if (!m_restHp40 && GetHpRateForAddDamage(damage) <= 40)
		{
			m_restHp40 = true;
			m_restHp60 = true;
			m_waitTimeComparison = 6f;
			m_diveTimeComparison = 10f;
		}
		else if (!m_restHp60 && GetHpRateForAddDamage(damage) <= 60)
		{
			m_restHp60 = true;
			m_waitTimeComparison = 8f;
			m_diveOver = 2f;
			m_diveTimeComparison = 15f;
		}
	}
}
