/*
 * Chooses this enemy's next move each time its current action ends. While it has a hate target it
 * runs one of two small state machines: a first pattern while m_hp50Frag is clear, and a dashing
 * second pattern once a hit makes GetHpRateForAddDamage report under 50. Both patterns share
 * m_actionState, m_actionPoint and m_waitRequest, and OnDamage clears the first two so the second
 * pattern starts at its opening move. A set m_waitRequest makes the next call spend its turn on a
 * short wait instead of an attack. With no hate target the enemy only waits.
 */
using System;
using UnityEngine;

public class MOB_208120002 : AIBase
{
    private bool m_waitRequest;

    /// <summary>
    /// Set in OnDamage and never cleared here, so the switch to EnemyAttack2 is one-way.
    /// </summary>
    private bool m_hp50Frag;

    private int m_actionState;

    private int m_actionPoint;

    /// <summary>
    /// Counts slot 5 uses in state 2 of EnemyAttack2 and is never reset, so after four such uses
    /// every later cycle goes to state 3 instead.
    /// </summary>
    private int m_mijinPoint;

    public override void Start()
    {
        base.Start();
        base.ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForGuardObject(1.5f, 1);
    }

    protected override void OnActiveActionEnd()
    {
        if (IsExistHateTarget())
        {
            if (!m_hp50Frag)
            {
                EnemyAttack();
            }
            else
            {
                SwitchMoveMode(MOVEMODE.DASH);
                EnemyAttack2();
            }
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
            ActivateWaitAI(UnityEngine.Random.Range(0.6f, 0.8f));
            m_waitRequest = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_actionState = 1;
                m_waitRequest = true;
                break;
            case 1:
                if ((double)TargetDistance < 6.0)
                {
                    // Integer Range(0, 100) yields 0 to 99, so values 0 to 45 pick slot 2, about
                    // 46% of the time.
                    if (UnityEngine.Random.Range(0, 100) <= 45)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_actionState = 2;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        m_actionState = 2;
                    }
                }
                else
                {
                    ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                break;
            case 2:
                // m_actionPoint counts slot 1 uses in this state, and after the fourth it exceeds
                // 3 and the pattern goes back to state 1. This branch does not return, so the
                // distance check below still issues an action in the same call.
                if (m_actionPoint > 3)
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
                    m_actionState = 1;
                    m_actionPoint = 0;
                }
                if ((double)TargetDistance < 4.0)
                {
                    if (UnityEngine.Random.Range(0, 100) <= 45)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        m_waitRequest = true;
                        m_actionPoint++;
                    }
                    else
                    {
                        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
                    }
                }
                else
                {
                    ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                break;
        }
    }

    public void EnemyAttack2()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
            m_waitRequest = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                ActivateSkillAttackAI(AISKILL.SLOT_06);
                m_waitRequest = true;
                m_actionState = 1;
                break;
            case 1:
                // After five counted attacks (m_actionPoint 5) the pattern approaches and moves to
                // state 2, or to state 3 once m_mijinPoint exceeds 3. The code below still runs in
                // this call and may count a new attack.
                if (m_actionPoint > 4)
                {
                    ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
                    m_actionPoint = 0;
                    if (m_mijinPoint > 3)
                    {
                        m_actionState = 3;
                    }
                    else
                    {
                        m_actionState = 2;
                    }
                }
                if ((double)TargetDistance < 6.0)
                {
                    // Values 0 to 53 pick slot 4, about 54%; only the slot 6 branch requests a
                    // following wait.
                    if (UnityEngine.Random.Range(0, 100) <= 53)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_04);
                        m_actionPoint++;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_06);
                        m_waitRequest = true;
                        m_actionPoint++;
                    }
                    break;
                }
                ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
                break;
            case 2:
                if ((double)TargetDistance < 5.0)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    m_mijinPoint++;
                    m_actionState = 1;
                }
                else
                {
                    ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                break;
            case 3:
                // State 3 counts its slot 5 uses in m_actionPoint, which is reset to 0 on the way
                // in, and returns to state 1 through the exit below after two uses.
                if (m_actionPoint < 2)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    m_actionPoint++;
                    break;
                }
                m_actionState = 1;
                m_actionPoint = 0;
                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
        // Runs on every hit under 50, so each such hit restarts the pattern at state 0 and clears
        // the attack count; m_waitRequest and m_mijinPoint keep their values.
        if (GetHpRateForAddDamage(damage) < 50)
        {
            m_hp50Frag = true;
            m_actionState = 0;
            m_actionPoint = 0;
        }
    }
}
