/*
 * Runs an enemy that alternates waits with distance-based actions: SLOT_02 under 2, SLOT_04 under
 * 3.5, a 21% SLOT_03 roll under 5.5, approaches under 7.5 and waits beyond that. Every attack sets
 * m_waitRequest, so the next call is a 1.5–2.0 wait. m_waitRequest starts true, so the very first
 * call waits as well. With no target, EnemyStandby wanders randomly around the current position.
 * OnDamage stores state 1 in private slot 1 once GetHpRateForAddDamage reports 98 or less.
 */
using System;
using GriffonData;

/// <summary>
/// 戦闘パターン２AI(待機強化版)
/// </summary>
public class MOB_206030201 : AIBase
{
    const int ActStateIndex = 1;
    int m_ActState;
    bool m_waitRequest = true;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MOB_206030201()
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
        AddUpdateHateForRange(1, 5);
        m_ActState = GetPrivateParam(ActStateIndex);
    }

    /// <summary>
    /// 戦闘AI
    /// </summary>
    protected override void EnemyAttack()
    {
        // 待機実行
        // 距離3以下
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
            m_waitRequest = false;
        }
        else if (TargetDistance < 2.0f)
        {
            // 通常攻撃
            ActivateSkillAttackAI(AISKILL.SLOT_02);
            m_waitRequest = true;
        }
        else if (TargetDistance < 3.5f)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_04);
            m_waitRequest = true;
        }
        else if (TargetDistance < 5.5f)
        {
            // The int Random.Range returns 0–99, so <= 20 passes 21 values: about 21% SLOT_03,
            // otherwise an approach.
            if (UnityEngine.Random.Range(0, 100) <= 20)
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

    /// <summary>
    /// 待機AI
    /// </summary>
    protected override void EnemyStandby()
    {
        SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(1.0f, 1.5f), UnityEngine.Random.Range(1.0f, 1.5f), GetMyPosition()));
    }

    private void SetActState(int state)
    {
        m_ActState = state;
        // Keeps the field and private parameter slot 1 equal; Start reads that slot back into
        // m_ActState.
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        if (GetHpRateForAddDamage(damage) <= 98)
        {
            SetActState(1);
        }
        AddHate(attackerUID, (int)damage);
    }
}
