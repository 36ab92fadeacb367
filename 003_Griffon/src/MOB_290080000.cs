/*
 * Armored undead that fires a skill each time its HP rate falls to or below one of the thresholds
 * 10 to 90. It retaliates against hits with skills chosen by target distance and otherwise mostly
 * waits. UpdateImpl accumulates time toward an escape threshold that lets EnemyAttack use SLOT_04;
 * the derived classes at the end differ only in that threshold.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// アンデット・アーマドル
/// </summary>
public class MOB_290080000 : AIBase
{
	bool m_waitRequest;
	bool m_escapeFlag;
	float m_countTime;
	int m_damageCount;
	bool m_isAttackAction;
	int m_hpFlag;

	Dictionary<int,System.Action<MOB_290080000>> AIActionList;

	public MOB_290080000()
	:	base()
	{
		// int.MaxValue lets the first check pass for any threshold the HP rate is already at or
		// below.
		m_hpFlag = int.MaxValue;

		AIActionList = new Dictionary<int, System.Action<MOB_290080000>>
		{
			{10, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_05) },
			{20, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_02) },
			{30, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_02) },
			{40, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_05) },
			{50, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_02) },
			{60, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_02) },
			{70, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_05) },
			{80, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_02) },
			{90, t=>t.ActivateSkillAttackAI(AISKILL.SLOT_02) },
		};
	}

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;

		AddUpdateHateForRange(1f, 5);
	}

	protected override void Update()
	{
		UpdateImpl(30f);
	}

	protected void UpdateImpl(float escapeTime)
	{
		base.Update();

		m_countTime += Time.deltaTime;
		m_escapeFlag = !m_escapeFlag && (m_countTime > escapeTime);
	}

	// 敵の攻撃
	protected override void EnemyAttack()
	{
		if (m_escapeFlag)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_04);

			return;
		}

		if (m_isAttackAction)
		{
			m_hpFlag = GetHpRate();
			m_isAttackAction = false;
		}

		// With entries visited in the order written, the lowest threshold at or above the HP rate
		// fires. From int.MaxValue with HP 35, key 40 fires and m_hpFlag becomes 40; the next call
		// resets m_hpFlag to 35, so nothing fires until HP reaches 30.
		foreach (var action in AIActionList)
		{
			if (m_hpFlag > action.Key && GetHpRate() <= action.Key)
			{
				action.Value(this);
				m_hpFlag = action.Key;
				m_isAttackAction = true;

				return;
			}
		}

		// Set by OnDamage; gives a longer pause of 2 to 2.5 s after a retaliation.
		if (m_waitRequest)
		{
			float waitTime = 2f;

			ActivateWaitAI(UnityEngine.Random.Range(waitTime, waitTime + 0.5f));
			m_waitRequest = false;

			return;
		}

		if (Probability(95))
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
		}
		else
		{
			if (TargetDistance < 3)
			{
				ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
			}
			else
			{
				ActivateApproachAI(0.3f, UnityEngine.Random.Range(0.5f, 0.6f));
			}
		}
	}

	// 敵の待機
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
	}

	// 攻撃を食らった
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// ダメージ値経過のぶん　ヘイトを加算
		AddHate(attackerUID, (int)damage / 10);

		// Hate above uses integer division, so a 25-damage hit adds 2 and hits under 10 add none.
		// The hit counter rises even when the next check returns early.
		m_damageCount++;

		if (m_nowAction == AIACTION.SKILLATTACK)
		{
			return;
		}

		// The 11th hit since the last reset forces a retaliation; otherwise an 8% roll does, and a
		// failed roll starts a 0.5 s wait. Either way the next EnemyAttack pauses.
		if (m_damageCount > 10)
		{
			if (TargetDistance < 3)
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
		}
		else
		{
			if (Probability(8))
			{
				if (TargetDistance < 3)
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
}

public class MOB_290080001 : MOB_290080000
{
	protected override void Update()
	{
		UpdateImpl(60f);
	}
}

public class MOB_290080002 : MOB_290080000
{
	protected override void Update()
	{
		UpdateImpl(90f);
	}
}

public class MOB_290080003 : MOB_290080000
{
	protected override void Update()
	{
		UpdateImpl(120f);
	}
}
