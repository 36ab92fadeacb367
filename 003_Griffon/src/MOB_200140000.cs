/*
 * Cycles an enemy between a breath phase (m_actionState 1, the initial value) and a dodge phase; a
 * charge phase, state 0, hands over to state 1 after two SLOT_01 attacks. m_attackCount counts
 * attacks within the current phase and is reset at each phase change. Four counted attacks in
 * state 1 lead to state 2, whose three-call m_skillState sequence (dash while keeping range, brief
 * wait, SLOT_03) returns to state 1. A pending wait from m_waitRequest or m_attacked runs before
 * any phase logic.
 */
using Game.Manager;
using UnityEngine;
using GriffonData;

/// <summary>
/// ハートレス　ドラゴナイト
/// </summary>
public class MOB_200140000 : AIBase
{
    /// <summary>
    /// ダメージ取得フラグ
    /// </summary>
    private bool m_attacked = false;

    /// <summary>
    /// リクエストフラグ
    /// </summary>
    private bool m_waitRequest = false;

    /// <summary>
    /// ブレス攻撃
    /// </summary>
    private int m_attackCount = 0;

    /// <summary>
    /// Current phase: 0 charge, 1 breath, 2 dodge.
    /// </summary>
    private int m_actionState = 1;

    /// <summary>
    /// 回避系のスキル
    /// </summary>
    private int m_skillState = 0;

    #region MonoBehaviour Methods

    /// <summary>
    /// Targets the highest-hate character.
    /// </summary>
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1.0f, 1);
    }

    #endregion

    #region AIBase Implimentation

    protected override void EnemyAttack()
    {
        //----------------------------
        // 前回要求される行動以下
        //----------------------------
        if (m_waitRequest || m_attacked)
        {
            // The base wait is 0.2, or 0.3 after a hit, so the random wait spans 0.2–1.2 or
            // 0.3–1.3; both flags are then cleared together.
            float wait = 0.2f;

            //被ダメだったら
            if (m_attacked)
            {
                wait += 0.1f;
            }

            ActivateWaitAI(Random.Range(wait, wait + 1.0f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }

        switch(m_actionState)
        {
            case 0://突撃系
                SwitchMoveMode(MOVEMODE.MOVE);

                // Below two attacks it attacks only within 6 units and otherwise waits. The third
                // call waits, resets the count and switches to breath.
                if (m_attackCount < 2)
                {
                    if (TargetDistance < 6)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);

                        m_attackCount++;
                    }
                    else
                    {
                        ActivateWaitAI(Random.Range(0.8f, 1.0f));
                    }
                }
                else
                {
                    ActivateWaitAI(Random.Range(0.8f, 1.0f));

                    m_actionState = 1;
                    m_attackCount = 0;
                }

                break;
            case 1://ブレス系
                SwitchMoveMode(MOVEMODE.MOVE);

                // Only targetVec.z is read: a mid-range SLOT_01 needs a z value under 2, otherwise
                // it keeps a 6.5 range instead.
                Vector3 targetVec = GetAbsTargetVector();

                if (m_attackCount < 4)
                {
                    // Under 2.8 units SLOT_02 is used and counted; 10 units or more only waits,
                    // and nothing is counted.
                    if (TargetDistance < 2.8f)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);

                        m_attackCount++;
                    }
                    else
                    {
                        if (TargetDistance < 6.5f)
                        {
                            if (targetVec.z < 2)
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_01);

                                 // Only this mid-range attack queues a wait for the next call.
                                 m_waitRequest = true;
                                 m_attackCount++;
                            }
                            else
                            {
                                ActivateKeepRangeAI(6.5f, 0.5f, false, Random.Range(1.5f, 2.0f));
                            }
                        }
                        else if (TargetDistance < 10)
                        {
                            ActivateKeepRangeAI(6.5f, 0.5f, false, Random.Range(1.5f, 2.0f));
                        }
                        else
                        {
                            ActivateWaitAI(Random.Range(0.8f, 1.0f));
                        }
                    }
                }
                else
                {
                    // Reached once four attacks have been counted; the count restarts for the
                    // dodge phase.
                    ActivateWaitAI(Random.Range(0.2f, 0.5f));

                    m_attackCount = 0;
                    m_actionState = 2;
                }
                break;
            case 2://回避
                SwitchMoveMode(MOVEMODE.DASH);

                 
                // Three consecutive calls walk m_skillState through 0, 1 and 2. Then it resets to
                // 0 and the phase goes back to breath.
                switch(m_skillState)
                {
                    case 0:
                        ActivateKeepRangeAI(6, 1.5f, true, Random.Range(1.3f, 1.2f));
                        m_skillState = 1;
                        break;
                    case 1:
                        ActivateWaitAI(Random.Range(0.1f, 0.2f));
                        m_skillState = 2;
                        break;
                    case 2:
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        m_actionState = 1;
                        m_skillState = 0;
                        break;
                }           
                break;
        }    
    }

    protected override void EnemyStandby()
    {
        // Without a hate target it only waits.
        ActivateWaitAI(Random.Range(1.5f, 2.0f));
    }

    /// <summary>
    /// ダメージ負荷時の処理を上書き
    /// </summary>
    /// <param name="attackerUID"></param>
    /// <param name="damage"></param>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        //Hate加算
        AddHate(attackerUID, (int)damage);
    }

    #endregion
}
