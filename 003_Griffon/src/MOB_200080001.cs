/*
 * Runs the same HP-threshold and hit-reaction AI as MOB_200080000, without the timed escape, with
 * full damage as hate and with a different skill for some thresholds. EnemyAttack fires a
 * threshold skill when the HP rate crosses an unused threshold. Otherwise it waits 2.0 to 2.5
 * seconds after a damage reaction, or else mostly waits briefly. OnDamage counts hits and may
 * counterattack, setting m_waitRequest for the next EnemyAttack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MOB_200080001 : AIBase
{
	Dictionary<int, Action<MOB_200080001>> AIActionList;
	/// <summary>
	/// Last threshold used; MaxValue lets the first check accept any threshold.
	/// </summary>
	int m_hpFlag = System.Int32.MaxValue;
	bool m_waitRequest = false;
	float m_countTime = 0.0f;
	int m_damageCount = 0;
	bool m_isAttackAction = false;

	public MOB_200080001()
	{
		AIActionList = new Dictionary<int, Action<MOB_200080001>>
			{
					{ 10, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_02); } },
					{ 20, t => { t.ActivateSkillAttackAI(AISKILL.SLOT_05); } },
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
	}

	protected override void EnemyAttack()
	{
		// Resetting to the current rate after a threshold skill drops any thresholds passed in the
		// same fall.
		if (m_isAttackAction)
		{
			m_hpFlag = GetHpRate();
			m_isAttackAction = false;
		}
		foreach (KeyValuePair<int, Action<MOB_200080001>> item in AIActionList)
		{
			// Example: with m_hpFlag 70 and an HP rate of 58, only key 60 satisfies both 70 > key
			// and 58 <= key.
			if (m_hpFlag > item.Key && GetHpRate() <= item.Key)
			{
				Debug.Log(">>> ****** ACTION *****");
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
		// Each hit adds its full damage as hate toward the attacker.
		AddHate(attackerUID, (int)damage);
		m_damageCount += 1;
		if (m_nowAction == AIACTION.SKILLATTACK)
		{
			return;
		}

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

		// Below 11 hits the counter is chance-based; the fallback 0.5 second wait also sets
		// m_waitRequest, so the following EnemyAttack waits 2.0 to 2.5 seconds.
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
