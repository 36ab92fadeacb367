/*
 * A creep drifts in the -X direction until it has a target, chosen by peak hate, and each hit adds
 * 1 hate for the attacker. Attack steps alternate a random 0.2–0.4 s wait with a distance-based
 * choice: skill 1 inside m_attackRange, approach inside m_ApproachRange, clear all hate below 8,
 * otherwise keep drifting. Subclasses change only the two ranges.
 */
using UnityEngine;

/*****************************************************************

	Wolfpack - MOB - 遅.

	MOB_FakeCreep.cs
	AI : BT : behaviour tree

*****************************************************************/
public class MOB_FakeCreep : AIBase
{
    protected float                 m_attackRange;
    protected float                 m_ApproachRange;
	bool				m_waitRequest	= true;
	
    public MOB_FakeCreep()
    {
        m_attackRange = 2.5f;
        m_ApproachRange = 4.5f;
    }

    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 1);
	}

	// 実際のAI処理
	protected override void EnemyAttack()
	{
		if (m_waitRequest) {
			ActivateWaitAI(Random.Range(0.2f, 0.4f));
			m_waitRequest = false;
			return;
		}
		if (TargetDistance < m_attackRange)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_01);
			m_waitRequest = true;
		}
		else if (TargetDistance < m_ApproachRange)
		{
			ActivateApproachAI(Random.Range(0.5f, 0.6f));
		}
        else if (TargetDistance < 8)
        {
            ResetHate();
        }
		else
		{
			ActivateMoveAI(new Vector3(-2, 0, 0), GetMyPosition(), 1.0f);
		}
	}

    // 移動待ち状態待機する
    protected override void EnemyStandby()
    {
        ActivateMoveAI(new Vector3(-2, 0, 0), GetMyPosition(), 1.0f);
	}
	
	/// 敵の攻撃を受けたとき（battleData.DamageCB）
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, 1);
	}
}
