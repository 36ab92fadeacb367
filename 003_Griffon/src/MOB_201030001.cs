/// <summary>
/// Runs a boss loop on two timers and a dive sequence. Update adds frame time to m_noDamageTime
/// and, outside a dive, to m_diveCount. Passing 17 seconds enables active attacks, and passing 27
/// seconds starts a dive, which resets both timers. While diving, every finished action steps
/// DiveAttack: slot 4, repeated approaches for m_diveOver seconds, a short wait, then slot 5.
/// EnemyAttack serves a pending pause and counter flags before distance choices. OnDamage retunes
/// the timers from HP bands.
/// </summary>
public class MOB_201030001 : AIBase
{
	private bool m_waitRequest;

	private float m_noDamageTime;

	private float m_diveCount;

	private bool m_onActive;

	private bool m_restHp60;

	private bool m_restHp40;

	private bool m_restHp30;

	private bool m_restHp20;

	private bool m_counterFrag1;

	private bool m_counterFrag2;

	private float m_diveTime;

	private int m_diveStep;

	private bool m_diveMode;

	/// <summary>
	/// Seconds after the last dive start before m_onActive turns on.
	/// </summary>
	private float m_waitTimeComparison = 17f;

	/// <summary>
	/// Seconds of non-dive time before the next dive begins.
	/// </summary>
	private float m_diveTimeComparison = 27f;

	private float m_diveOver = 3f;

	public MOB_201030001()
	{
	}

	public override void Start()
	{
		base.Start();
		base.ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 5);
	}

	protected override void Update()
	{
		base.Update();
		m_noDamageTime += UnityEngine.Time.deltaTime;
		if (m_diveMode)
		{
			m_diveTime += UnityEngine.Time.deltaTime;
		}
		else
		{
			m_diveCount += UnityEngine.Time.deltaTime;
			// m_diveCount stops growing during a dive, so with 27 seconds the next dive starts 27
			// non-dive seconds after step 3 ends the last one.
			if (m_diveCount > m_diveTimeComparison)
			{
				m_diveMode = true;
				m_diveCount = 0f;
				m_noDamageTime = 0f;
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
		if (m_waitRequest)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.5f, 0.8f));
			m_waitRequest = false;
		}
		else if (m_counterFrag1)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_06);
			m_waitRequest = true;
			m_counterFrag1 = false;
		}
		else if (m_counterFrag2)
		{
			// Range(0, 100) yields 0 to 99, so <= 50 picks slot 3 51 times in 100 and slot 2
			// otherwise. Both branches queue a pause and clear the flag.
			if (UnityEngine.Random.Range(0, 100) <= 50)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
				m_waitRequest = true;
				m_counterFrag2 = false;
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_waitRequest = true;
				m_counterFrag2 = false;
			}
		}
		else if (m_onActive)
		{
			if (base.TargetDistance < 2.5f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
			}
			else if (base.TargetDistance < 3.5f)
			{
				// Between 2.5 and 3.5 units, 31% of turns arc around the target's current position
				// with radius 2. The inner roll picks one direction 51% of the time. Otherwise the
				// boss approaches.
				if (UnityEngine.Random.Range(0, 100) <= 30)
				{
					if (UnityEngine.Random.Range(0, 100) <= 50)
					{
						SetActiveAction(new AIArcMove(base.TargetObject.CachedTransform.position, 2f, false));
					}
					else
					{
						SetActiveAction(new AIArcMove(base.TargetObject.CachedTransform.position, 2f, true));
					}
				}
				else
				{
					ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
				}
			}
			else if (base.TargetDistance < 12.5f)
			{
				// Between 3.5 and 12.5 units, slot 6 fires 16 times in 100, and otherwise the boss
				// approaches.
				if (UnityEngine.Random.Range(0, 100) <= 15)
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
			ActivateSkillAttackAI(AISKILL.SLOT_04);
			m_diveStep++;
		}
		else if (m_diveStep == 1)
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(1f, 1.5f));
			m_diveTime = 0f;
			m_diveStep++;
		}
		else if (m_diveStep == 2)
		{
			// After the first approach, further approaches repeat until m_diveTime reaches
			// m_diveOver: 3 seconds by default, 2 after the 30% band.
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
			// This step leaves dive mode without switching move mode, and m_diveStep stays at 3
			// until Update's next dive start resets it.
			ActivateSkillAttackAI(AISKILL.SLOT_05);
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
		if (!m_diveMode && base.TargetDistance < 10f && IsConfrontTarget())
		{
			// Only the matching flag is set and the other is left alone, so both can be pending.
			// EnemyAttack then serves the rush counter first and the other on a later turn.
			if (skill.skillType == Solleren.Griffon.Network.SKILL_ACTION_TYPE.RUSH_100)
			{
				m_counterFrag1 = true;
			}
			else
			{
				m_counterFrag2 = true;
			}
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
	}

	protected override void OnDamage(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		AddHate(attackerUID, (int)damage);
		// Bands are tested from 20 upward, and the first one the HP rate falls into sets the
		// values. For example, a hit leaving 35% applies the 40% band: wait threshold 8 and dive
		// interval 14.
		if (!m_restHp20 && GetHpRateForAddDamage(damage) <= 20)
		{
			m_restHp20 = false;
			m_waitTimeComparison = 6f;
		}
		else if (!m_restHp30 && GetHpRateForAddDamage(damage) <= 30)
		{
			m_restHp30 = false;
			m_diveOver = 2f;
			m_diveTimeComparison = 8f;
		}
		else if (!m_restHp40 && GetHpRateForAddDamage(damage) <= 40)
		{
			m_restHp40 = false;
			m_waitTimeComparison = 8f;
			m_diveTimeComparison = 14f;
		}
		else if (!m_restHp60 && GetHpRateForAddDamage(damage) <= 60)
		{
			m_restHp60 = false;
			m_waitTimeComparison = 12f;
			m_diveOver = 3f;
			m_diveTimeComparison = 19f;
		}
	}
}
