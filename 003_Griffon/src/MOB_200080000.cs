/*
 * Drives an AI that reacts to HP thresholds, to accumulated hits and to elapsed time. Update
 * accumulates time and sets the escape flag after 300 seconds; from then on EnemyAttack only uses
 * SLOT_04. Before that, EnemyAttack fires a scripted skill when the HP rate falls through an
 * unused threshold between 10 and 90, and otherwise waits or sometimes approaches. OnDamage counts
 * hits, may counterattack, and sets m_waitRequest so the next EnemyAttack waits 2.0 to 2.5
 * seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MOB_200080000 : AIBase
{
	/// <summary>
	/// Maps each HP rate threshold to the skill fired when the rate falls to or below it.
	/// </summary>
	Dictionary<int, Action<MOB_200080000>> AIActionList;
	/// <summary>
	/// Last threshold used; MaxValue lets the first check accept any threshold.
	/// </summary>
	int m_hpFlag = System.Int32.MaxValue;
	bool m_waitRequest = false;
	bool m_escapeFlag = false;
	float m_countTime = 0.0f;
	int m_damageCount = 0;
	bool m_isAttackAction = false;

	public MOB_200080000()
	{
		AIActionList = new Dictionary<int, Action<MOB_200080000>>
			{
					{ 10, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_05); } },
					{ 20, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02); } },
					{ 30, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02); } },
					{ 40, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_05); } },
					{ 50, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02); } },
					{ 60, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02); } },
					{ 70, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_05); } },
					{ 80, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02); } },
					{ 90, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02); } }
			};
	}

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		this.AddUpdateHateForRange(1.0f, 5);
	}

	protected override void Update()
	{
		base.Update();
		m_countTime += Time.deltaTime;
		if (!m_escapeFlag && m_countTime > 300.0f)
		{
			m_escapeFlag = true;
		}
	}

	protected override void EnemyAttack()
	{
		if (m_escapeFlag)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_04);
			return;
		}
		// After a threshold skill, m_hpFlag drops to the current rate, so thresholds skipped by
		// one big hit never fire later: going from 100 to 45, one of 50 to 90 fires, then m_hpFlag
		// becomes 45 and none of them qualify again.
		if (m_isAttackAction)
		{
			m_hpFlag = GetHpRate();
			m_isAttackAction = false;
		}
		foreach (KeyValuePair<int, Action<MOB_200080000>> item in AIActionList)
		{
			if (m_hpFlag > item.Key && GetHpRate() <= item.Key)
			{
				item.Value(this);
				m_hpFlag = item.Key;
				m_isAttackAction = true;
				return;
			}
		}
		if (m_waitRequest)
		{
			float waitTime = 2.0f;
			ActivateWaitAI(UnityEngine.Random.Range(waitTime, waitTime + 0.5f));
			m_waitRequest = false;
		}
		else
		{
			if (Probability(95))
			{
				ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
			}
			else
			{
				if (TargetDistance < 3.0f)
				{
					ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
				}
				else
				{
					ActivateApproachAI(0.3f, UnityEngine.Random.Range(0.5f, 0.6f));
				}
			}
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Integer division means hits under 10 damage add no hate.
		AddHate(attackerUID, (int)damage / 10);
		m_damageCount += 1;
		// Hits taken during a skill still count toward m_damageCount but trigger no reaction.
		if (m_nowAction == AIACTION.SKILLATTACK)
		{
			return;
		}

		// The 11th counted hit forces a counterattack chosen by distance and resets the count.
		if (m_damageCount > 10)
		{
			if (TargetDistance < 3.0f)
			{
				if (Probability(80))
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
			}
			m_waitRequest = true;
			m_damageCount = 0;
			m_damageCount = 0;
			return;
		}

		if (Probability(8))
		{
			if (TargetDistance < 3.0f)
			{
				if (Probability(80))
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
			}
			m_waitRequest = true;
			m_damageCount = 0;
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.5f, 0.5f));
			m_waitRequest = true;
		}
	}
}
