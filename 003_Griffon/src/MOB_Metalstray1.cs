/*
 * A base behaviour for a mob that targets by peak hate, gains 10 hate per hit, and mostly keeps
 * its distance. Each attack step rolls against the target distance. Under 2 it waits, dashes back
 * to keep range 6, or uses skill 1. Up to 7.5 it dashes to keep range with 60% or 55% chance and
 * otherwise waits; farther away it waits 0.5 s. When its target starts an action within 4, it may
 * answer with skill 1 or 2.
 */
using UnityEngine;

/*****************************************************************

	Wolfpack - MOB - 遅.

	MOB_Metalstray1.cs
	AI : BT : behaviour tree

　メタルストレイ基底
　全てのメタルストレイの派生になる予定
*****************************************************************/
public class MOB_Metalstray1 : AIBase
{
    bool    m_waitRequest = false;
	protected int			m_AvoidanceProbability1	= 30;
	protected int			m_AvoidanceProbability2	= 45;

    public MOB_Metalstray1()
    {
    }

    public override void Start()
    {
        base.Start();
		// StartImpl is virtual, so subclasses can replace the target and hate setup.
		StartImpl();
    }

	protected virtual void StartImpl()
	{
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1, 1);
	}


    protected override void EnemyAttack()
    {
        int probability = Random.Range(0, 100);

		if (m_waitRequest) {
			ActivateWaitAI(0.5f);
			m_waitRequest = false;
		}

        if (TargetDistance < 2)
        {
            if (probability < 15)
            {
                ActivateWaitAI(1.5f);
            }
            else if (probability < 60)
            {
                ActivateKeepRangeAI(6, 0.5f, true, Random.Range(1.5f, 2.0f));
				SwitchMoveMode(MOVEMODE.DASH);
            }
            else
            {
				// ランダムでスキルを発動
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
        }
        else if (TargetDistance < 6.5f)
        {
            if (Probability(60))
            {
                ActivateKeepRangeAI(6, 0.5f, true, Random.Range(1.5f, 2.0f));
				SwitchMoveMode(MOVEMODE.DASH);
			}
            else
            {
                ActivateWaitAI(1.5f);
            }
        }
        else if (TargetDistance < 7.5f)
        {
            if (Probability(55))
            {
                ActivateKeepRangeAI(6, 0.5f, true, Random.Range(1.5f, 2.0f));
				SwitchMoveMode(MOVEMODE.DASH);
			}
            else
            {
                ActivateWaitAI(1.5f);
            }
        }
        else
        {
			ActivateWaitAI(0.5f);
        }
    }

	/// アクション開始
	protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
	{
		int probability = Random.Range(0, 100);

		if (TargetDistance < 4)
		{
			// The thresholds are cumulative: with 30 and 45, a 0–99 roll below 30 picks skill 1,
			// 30–44 picks skill 2, and 45 or more does nothing.
			if (probability < m_AvoidanceProbability1)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			}
			else if (probability < m_AvoidanceProbability2)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_02);
			}
		}
	}

    // 移動待ち状態待機する
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }

    /// 敵の攻撃を受けたとき（battleData.DamageCB）
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, 10);
    }
}
