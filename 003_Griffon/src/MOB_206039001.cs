/*
 * Runs a boss enemy whose first close attack is a single SLOT_02 strike, after which it alternates
 * waits with distance-based actions that all use SLOT_02. m_firstStep is memory-only: it stays
 * false until the target is under 2.5 and the opening hit fires. Each later attack sets
 * m_waitRequest, so the next call waits 1.0–1.5. With no target, EnemyStandby wanders around its
 * current position; damage only adds hate.
 */
using System;
using GriffonData;

/// <summary>
/// ボススケルトンAI
/// </summary>
public class MOB_206039001 : AIBase
{
    bool m_waitRequest = false;
    /// <summary>
    /// Starts false and is only set true in EnemyAttack, not saved, so a new instance repeats the
    /// opening approach.
    /// </summary>
    bool m_firstStep = false;

    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        // ターゲット再評価を敵Updateで毎フレーム行う
        AddUpdateHateForRange(2, 3);
    }

    /// <summary>
    /// 戦闘AI
    /// </summary>
    protected override void EnemyAttack()
    {
        // 待機実行
        // 距離2.5以下
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.0f, 1.5f));
            m_waitRequest = false;
        }
        else
        {
            if (m_firstStep == false)
            {
                if (TargetDistance < 2.5f)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                    // The opening hit leaves m_waitRequest false, so the next call goes straight
                    // to the band logic without a wait.
                    m_firstStep = true;
                }
                else
                {
                    ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
            }
            else
            {
                if (TargetDistance < 2.0f)
                {
                    // 21 of 100 values pass: about 21% SLOT_02 under distance 2, otherwise an
                    // approach.
                    if (UnityEngine.Random.Range(0, 100) <= 20)
                    {
                        // 通常攻撃２
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                }
                else if (TargetDistance < 3.5f)
                {
                    // Both rolls lead to SLOT_02: about 11% on the first and 0.89 × 0.11 ≈ 9.8% on
                    // the second, so about 20.8% attack and 79.2% approach.
                    if (UnityEngine.Random.Range(0, 100) <= 10)
                    {
                        // スキル攻撃デバフベクターAI
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                    }
                    else if (UnityEngine.Random.Range(0, 100) <= 10)
                    {
                        // 通常攻撃１
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                }
                else if (TargetDistance < 5.5f)
                {
                    // About 11% (11 of the values 0–99) SLOT_02, otherwise an approach.
                    if (UnityEngine.Random.Range(0, 100) <= 10)
                    {
                        // スキル攻撃AI
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                }
                else if (TargetDistance < 7.5f)
                {
                    ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                else
                {
                    // At 7.5 or more it waits 0.8–1.0 without setting m_waitRequest.
                    ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
                }
            }
        }
    }

    /// <summary>
    /// 待機AI
    /// </summary>
    protected override void EnemyStandby()
    {
        SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(1.3f, 1.6f), UnityEngine.Random.Range(1.3f, 1.5f), GetMyPosition()));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
    }
}
