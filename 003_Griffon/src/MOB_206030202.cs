/*
 * Runs an enemy with an opening phase kept in m_firstStep and mirrored to private parameter slot
 * 0. While the step is 1, EnemyAttack approaches until the target is under 2.5, then fires SLOT_01
 * and sets the step to 0. After that it alternates waits with attacks and approaches chosen by
 * distance band. With no target, EnemyStandby wanders around its current position. OnDamage adds
 * hate and calls OnDivision with 206030203 and 206030204 when GetHpRateForAddDamage reports 80 or
 * less.
 */
using System;
using GriffonData;

/// <summary>
/// 戦闘パターン２AI(待機からの出現)
/// </summary>
public class MOB_206030202 : AIBase
{
    const int FirstStateIndex = 0;
    bool m_waitRequest = false;
    int m_firstStep = 1;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MOB_206030202()
    {
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        // ターゲット再評価を敵Updateで毎フレーム行う
        AddUpdateHateForRange(2, 3);
        // Overwrites the initializer's 1 with the value stored in slot 0; only a stored value of
        // exactly 1 selects the opening phase below.
        m_firstStep = GetPrivateParam(FirstStateIndex);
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
            if (m_firstStep == 1)
            {
                if (TargetDistance < 2.5f)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    // The opening attack does not set m_waitRequest, so the next call goes
                    // straight to the band logic. Storing 0 means a later Start reads 0 and does
                    // not repeat the opening.
                    SetfirstStep(0);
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
                    // These are two separate 0–99 rolls. SLOT_04 passes 11 of 100 (11%), and only
                    // on a miss does the second roll run, so SLOT_01 comes to about 0.89 × 0.11 ≈
                    // 9.8% and approaching takes the remaining ≈ 79.2%.
                    if (UnityEngine.Random.Range(0, 100) <= 10)
                    {
                        // スキル攻撃デバフベクターAI
                        ActivateSkillAttackAI(AISKILL.SLOT_04);
                        m_waitRequest = true;
                    }
                    else if (UnityEngine.Random.Range(0, 100) <= 10)
                    {
                        // 通常攻撃１
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                }
                else if (TargetDistance < 5.5f)
                {
                    // 11 of 100 values pass: about 11% SLOT_03, otherwise an approach.
                    if (UnityEngine.Random.Range(0, 100) <= 10)
                    {
                        // スキル攻撃AI
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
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
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030203,206030204});
    }

    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
        // Hate is added first, so the hit that triggers OnDivision still counts toward hate; IDs
        // is the pair from OnDamage.
        if (GetHpRateForAddDamage(damage) <= 80)
        {
            // スキルアクションをトリガーに分裂AIを実行
            OnDivision(skill, IDs);
        }
    }

    private void SetfirstStep(int state)
    {
        m_firstStep = state;
        // Writing to slot 0 keeps the stored value in step with m_firstStep, which Start reads
        // back.
        SetPrivateParam(FirstStateIndex, m_firstStep);
    }
}
