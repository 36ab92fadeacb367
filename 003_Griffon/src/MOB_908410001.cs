/*
 * Guards a home spot. Start fixes home in private params 1 and 2, and targeting admits only the
 * nearest living player within 12 units. EnemyAttack fights only while the creature is within 12
 * units of home. Each attack sets m_waitRequest, so the next call faces the enemy and pauses
 * instead of attacking again. When no attack is chosen and the creature is off home, it walks
 * back.
 */
using UnityEngine;

public class MOB_908410001 : AIBase
{
	/// <summary>
	/// Set by each attack choice and cleared by the next EnemyAttack, which then waits 3 to 3.5
	/// seconds.
	/// </summary>
	private bool m_waitRequest;

	private int m_XStartPOS;

	private int m_ZStartPOS;

	private const float SensorDistance = 12f;

	private const int XStartPOSFlagIndex = 1;

	private const int ZStartPOSFlagIndex = 2;

	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = ChoiceTargetLogic;
		AddUpdateHateForRange(1f, 7);
		// A stored 0 counts as unset, so the current X, truncated to int, becomes home and is
		// saved to param 1.
		m_XStartPOS = GetPrivateParam(1);
		if (m_XStartPOS == 0)
		{
			m_XStartPOS = (int)GetMyPosition().x;
			SetPrivateParam(1, m_XStartPOS);
		}
		m_ZStartPOS = GetPrivateParam(2);
		if (m_ZStartPOS == 0)
		{
			m_ZStartPOS = (int)GetMyPosition().z;
			SetPrivateParam(2, m_ZStartPOS);
		}
	}

	protected override void OnActiveActionEnd()
	{
		if (TargetObject != null)
		{
			EnemyAttack();
		}
		else
		{
			EnemyStandby();
		}
	}

	protected override void EnemyAttack()
	{
		if (m_waitRequest)
		{
			FaceEnemy();
			ActivateWaitAI(UnityEngine.Random.Range(3f, 3.5f));
			m_waitRequest = false;
			return;
		}
		if (Mathf.Abs(GetMyPosition().z - TargetObject.CachedTransform.position.z) >= 3.5f)
		{
			ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
			return;
		}
		if (Vector3.Distance(new Vector3(m_XStartPOS, 0f, m_ZStartPOS), CachedTransform.position) <= 12f)
		{
			if (TargetDistance <= 5f)
			{
				if (Probability(45))
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_05);
				}
				m_waitRequest = true;
			}
			else if (TargetDistance <= 12f)
			{
				// Random.Range(0, 100) yields 0 to 99, so slot 2 takes 41 values (0 to 40), slot 6
				// takes 30 (41 to 70) and the approach takes 29.
				int num = UnityEngine.Random.Range(0, 100);
				if (num <= 40)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
				else if (num <= 70)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_06);
				}
				else
				{
					ActivateApproachAI(3f, UnityEngine.Random.Range(5f, 7f));
				}
				m_waitRequest = true;
			}
		}
		// Reached with no attack chosen, for example when home is over 12 units away or the target
		// is beyond 12; then it heads home.
		if (!m_waitRequest && !IsAtStartPosition())
		{
			ReturnToStartPosition();
		}
	}

	protected override void EnemyStandby()
	{
		if (!IsAtStartPosition())
		{
			ReturnToStartPosition();
		}
		else
		{
			ActivateWaitAI(UnityEngine.Random.Range(1f, 1.5f));
		}
	}

	private void ReturnToStartPosition()
	{
		ActivateMoveAI(new Vector3(m_XStartPOS - GetMyPosition().x, 0f, m_ZStartPOS - GetMyPosition().z), GetMyPosition(), 0.3f);
	}

	private bool IsAtStartPosition()
	{
		return Mathf.Abs(m_XStartPOS - GetMyPosition().x) <= 1f && Mathf.Abs(m_ZStartPOS - GetMyPosition().z) <= 1f;
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}

	private BattleData GetClosestPlayerInPath()
	{
		BattleData result = null;
		float closestDistance = float.MaxValue;
		// Skips null, non-player and dead entries and any beyond 12 units; ties keep the first
		// found, and null returns when none qualify.
		foreach (BattleData battleData in Game.Manager.ManagerBase<CharaManager>.GetInstance().CharacterList.Values)
		{
			if (battleData == null)
			{
				continue;
			}
			if (!battleData.IsPlayer || battleData.IsDead)
			{
				continue;
			}
			float distance = Vector3.Distance(CachedTransform.position, battleData.CachedTransform.position);
			if (!(distance > 12f))
			{
				if (distance < closestDistance)
				{
					closestDistance = distance;
					result = battleData;
				}
			}
		}
		return result;
	}

	protected bool ChoiceTargetLogic(BattleData targetBattleData)
	{
		if (targetBattleData == null)
		{
			return false;
		}
		if (targetBattleData.gameObject == base.gameObject)
		{
			return false;
		}
		if (targetBattleData.IsDestructionObject)
		{
			return false;
		}
		// Recomputed per candidate, so only the current nearest living player within 12 units
		// passes.
		BattleData closestPlayerInPath = GetClosestPlayerInPath();
		if (targetBattleData.IsPlayer && !targetBattleData.IsDead)
		{
			return closestPlayerInPath == targetBattleData;
		}
		return false;
	}
}
