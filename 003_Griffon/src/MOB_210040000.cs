/*
 * Picks attacks for an enemy that can summon the monster IDs in rockIdList. Each EnemyAttack call
 * first serves a pending follow-up: m_shockBeamRequest fires slot 02 or 06 by distance, then
 * m_waitRequest faces the target and waits. Otherwise it closes any z gap, then chooses by
 * distance and player count. Whenever slot 03 is used, SummonTypeA places four summons and a
 * follow-up is queued, while GetRockCount caps summoning at three existing rocks.
 */
using System;
using System.Collections.Generic;
using Game.Manager;
using UnityEngine;

public class MOB_210040000 : AIBase
{
	private bool m_waitRequest;

	private bool m_shockBeamRequest;

	/// <summary>
	/// Protected so that subclasses can replace it in their constructors; summoning and
	/// GetRockCount both read it.
	/// </summary>
	protected List<uint> rockIdList = new List<uint>
	{
		253010000u
	};

	/// <summary>
	/// Position an align last started from; while z is unchanged since then, an approach is used
	/// instead of another align.
	/// </summary>
	private Vector3 previousPosition = Vector3.zero;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 5);
	}

	protected override void EnemyAttack()
	{
		// Takes priority over the wait: after slot 03 with the target at 4, slot 02 fires on the
		// next call and the wait comes on the call after.
		if (m_shockBeamRequest)
		{
			if (base.TargetDistance <= 5f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				m_shockBeamRequest = false;
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_06);
				m_shockBeamRequest = false;
			}
			return;
		}
		if (m_waitRequest)
		{
			FaceEnemy();
			ActivateWaitAI(UnityEngine.Random.Range(1.8f, 2.3f));
			m_waitRequest = false;
			return;
		}
		// A z gap of 0.75 or more: align if within 2.5 and z has moved since the last align,
		// otherwise approach.
		if (Mathf.Abs(GetMyPosition().z - base.TargetObject.CachedTransform.position.z) >= 0.75f)
		{
			if (base.TargetDistance <= 2.5f && previousPosition.z != GetMyPosition().z)
			{
				previousPosition = GetMyPosition();
				ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
			}
			else
			{
				ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
			}
			return;
		}
		if (base.TargetDistance <= 3.5f)
		{
			// With more than one player, summoning comes first while 3 or fewer rocks exist;
			// alone, a Probability(45) roll for slot 01 comes first.
			if (GetPlayerCount() > 1)
			{
				if (GetRockCount() <= 3)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					m_shockBeamRequest = true;
					SummonTypeA();
				}
				else if (Probability(45))
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
			}
			else if (Probability(45))
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			}
			else if (GetRockCount() <= 3)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_03);
				m_shockBeamRequest = true;
				SummonTypeA();
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
			}
			m_waitRequest = true;
			return;
		}
		if (base.TargetDistance <= 6.5f)
		{
			// 0–30 (31%) approaches, 31–65 (35%) summons or acts, and 66–99 issues nothing yet
			// still sets m_waitRequest.
			int num = UnityEngine.Random.Range(0, 100);
			if (num <= 30)
			{
				ActivateApproachAI(6f, UnityEngine.Random.Range(0.5f, 0.6f));
			}
			else if (num <= 65)
			{
				if (GetRockCount() <= 3)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					m_shockBeamRequest = true;
					SummonTypeA();
				}
				else if (Probability(25))
				{
					ActivateApproachAI(6f, UnityEngine.Random.Range(0.5f, 0.6f));
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_05);
				}
			}
			m_waitRequest = true;
		}
		else if (base.TargetDistance <= 7.5f)
		{
			// This band sets no follow-up wait.
			if (Probability(45))
			{
				ActivateSkillAttackAI(AISKILL.SLOT_06);
			}
			else
			{
				ActivateSkillAttackAI(AISKILL.SLOT_05);
			}
		}
		else
		{
			ActivateApproachAI(7f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2f));
	}

	public void SummonTypeA()
	{
		// Four summons, at offsets (3,-2), (-3,-2), (3,2) and (-3,2) passed to getDistantPosition.
		uint[] monsterIDs = rockIdList.ToArray();
		Vector3 summonPos = getDistantPosition(3f, -2f);
		OnSummon(null, summonPos, monsterIDs);
		Vector3 summonPos2 = getDistantPosition(-3f, -2f);
		OnSummon(null, summonPos2, monsterIDs);
		Vector3 summonPos3 = getDistantPosition(3f, 2f);
		OnSummon(null, summonPos3, monsterIDs);
		Vector3 summonPos4 = getDistantPosition(-3f, 2f);
		OnSummon(null, summonPos4, monsterIDs);
	}

	public void SummonTypeB()
	{
		uint[] monsterIDs = rockIdList.ToArray();
		Vector3 summonPos = getDistantPosition(2.5f, -2f);
		OnSummon(null, summonPos, monsterIDs);
		Vector3 summonPos2 = getDistantPosition(5f, 0f);
		OnSummon(null, summonPos2, monsterIDs);
		Vector3 summonPos3 = getDistantPosition(2.5f, 2f);
		OnSummon(null, summonPos3, monsterIDs);
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Integer division, so hits under 10 add nothing; for example, 95 damage adds 9.
		AddHate(attackerUID, (int)damage / 10);
	}

	private int GetRockCount()
	{
		int num = 0;
		// Counts every non-null character in CharaManager whose MobID is listed, no matter who
		// summoned it.
		foreach (BattleData value in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
		{
			if (!(value == null) && rockIdList.Contains(value.MobID))
			{
				num++;
			}
		}
		return num;
	}
}
