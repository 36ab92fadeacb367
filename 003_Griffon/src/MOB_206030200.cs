/*
 * Runs a two-mode enemy whose mode is m_ActState, mirrored to private parameter slot 1. Start
 * loads the mode, and EnemyAttack alternates a wait with an action chosen by mode and target
 * distance. Mode 0 uses only SLOT_01 at range and otherwise wanders or waits. Mode 1 closes in and
 * uses SLOT_02, SLOT_04 or SLOT_03 by distance band. OnDamage switches to mode 1 once
 * GetHpRateForAddDamage reports 98 or less, then adds hate.
 */
using System;
using GriffonData;

/// <summary>
/// 戦闘パターン２AI(巡回)
/// </summary>
public class MOB_206030200 : AIBase
{
    const int ActStateIndex = 1;
    int m_ActState;
    /// <summary>
    /// Starts true, so the first EnemyAttack call is a 1.5–2.0 wait, not an attack.
    /// </summary>
    bool m_waitRequest = true;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MOB_206030200()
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
        // Replaces the field's default 0 with the value stored in slot 1, so a mode written
        // earlier by SetActState is picked up again.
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
        else
        {
            // Only modes 0 and 1 have cases; any other value starts no action in this call.
            switch (m_ActState)
            {
                case 0:
                    if (TargetDistance < 6.0f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        m_waitRequest = true;
                    }
                    else if (TargetDistance < 10.0f)
                    {
                        // 76 of the 100 values 0–99 pass, so between distance 6 and 10 it uses
                        // SLOT_01 about 76% of the time, otherwise a short random move around its
                        // current position.
                        if (UnityEngine.Random.Range(0, 100) <= 75)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                            m_waitRequest = true;
                        }
                        else
                        {
                            SetActiveAction(new AIMoveRandomlyRange(UnityEngine.Random.Range(0.5f, 0.7f), UnityEngine.Random.Range(0.3f, 0.7f), GetMyPosition()));
                        }
                    }
                    else
                    {
                        ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
                    }
                    break;
                case 1:
                    if (TargetDistance < 2.0f)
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
                        // 21 of the 100 values pass: about 21% SLOT_03 between 3.5 and 5.5,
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
                    break;
            }
        }
    }

    /// <summary>
    /// 待機AI
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    private void SetActState(int state)
    {
        m_ActState = state;
        // Keeps the field and slot 1 equal, so the mode Start reads back matches the last one set.
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Tested before hate is added; nothing in this class sets the mode back to 0, so once mode
        // 1 is reached it stays.
        if (GetHpRateForAddDamage(damage) <= 98)
        {
            SetActState(1);
        }
        AddHate(attackerUID, (int)damage);
    }
}
