/*
 * Runs an enemy that attacks up close with SLOT_01 and answers its target's actions with a SLOT_04
 * dodge, allowing up to 4 dodges before a reset. OnTargetActionStart dodges while the count is
 * below 4, the last controller contact was on the MapHit layer and the target is under 4 away. In
 * EnemyAttack, about 71% of close attacks set m_waitRequest for a following 0.5–1.0 wait and reset
 * a full dodge count; the rest do neither.
 */
using System;
using GriffonData;

public class MOB_207010001 : AIBase
{
    bool m_waitRequest = false;
    bool m_firstStep = false;
    int m_countAvoidance = 0;
    /// <summary>
    /// Only OnControllerColliderHit changes this, so after touching a non-MapHit object it stays
    /// false until a MapHit contact.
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
        }
        // 距離3以下
        else if (TargetDistance < 2.5)
        {
            if (m_firstStep)
            {
                // 通常攻撃
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            else if (UnityEngine.Random.Range(0, 100) <= 70)
            {
                // Reached for 71 of the 100 values 0–99. A count of 4 blocks further dodges, so
                // this attack resets it to 0, which lets OnTargetActionStart dodge again.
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
            else
            {
                // The other 29% attack without setting m_waitRequest, so the next call can attack
                // again at once, and the dodge count is left as it is.
                ActivateSkillAttackAI(AISKILL.SLOT_01);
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
