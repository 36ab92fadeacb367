/*
 * Runs an enemy that attacks up close and answers its target's actions with a dodge skill, capped
 * at 4 per cycle. OnTargetActionStart fires SLOT_04 and counts it while fewer than 4 have been
 * used, the last collision was on the MapHit layer and the target is under 4 away. EnemyAttack
 * alternates SLOT_01 with 0.5–1.0 waits, and the first close attack after the count reaches 4
 * resets it.
 */
using System;
using GriffonData;

public class MOB_207010000 : AIBase
{
    bool m_waitRequest = false;
    int m_countAvoidance = 0;
    /// <summary>
    /// Cleared when the controller touches anything off the MapHit layer, and set again by a MapHit
    /// contact or by the wait in EnemyAttack.
    /// </summary>
    bool m_avoidanceFlag = true;

    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        // ターゲット再評価を敵Updateで毎フレーム行う
        AddUpdateHateForRange(1, 5);
    }

    public override void OnControllerColliderHit(UnityEngine.ControllerColliderHit col)
    {
        // 当たったものがマップヒット以外だったら(フィールドオブジェクトに当たっていたら)
        if (col.gameObject.layer != UnityEngine.LayerMask.NameToLayer("MapHit"))
        {
            m_avoidanceFlag = false;
        }
        else
        {
            m_avoidanceFlag = true;
        }
    }

    /// <summary>
    /// 戦闘AI
    /// </summary>
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1.0f));
            m_waitRequest = false;
            m_avoidanceFlag = true;
        }
        // 距離3以下
        else if (TargetDistance < 2.5)
        {
            // Both branches attack with SLOT_01; the second also resets the count. For example,
            // after four dodges the count is 4, so the next close attack sets it to 0 and dodging
            // becomes possible again.
            if (m_countAvoidance < 4)
            {
                // 通常攻撃
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_waitRequest = true;
            }
            else
            {
                // 通常攻撃
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_countAvoidance = 0;
                m_waitRequest = true;
            }
        }
        else if (TargetDistance < 8.0)
        {
            ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
        }
    }
    
    protected override void OnTargetActionStart(SKILL_ACTION_DATA skill)
    {
        if (IsConfrontTarget())
        {
            // This only logs; the dodge check below does not depend on IsConfrontTarget.
            Logger.Debug("**********Confront**********");
        }
        else
        {
            Logger.Debug("**********Unconfront**********");
        }
        
        if (m_countAvoidance < 4 && m_avoidanceFlag && TargetDistance < 4.0)
        {
            // 回避発動AI
            ActivateSkillAttackAI(AISKILL.SLOT_04);
            m_countAvoidance++;
        }
    }

    /// <summary>
    /// 待機AI
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
    }
}
