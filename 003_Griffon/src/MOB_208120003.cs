/*
 * Runs an enemy that waits out an opening phase and then fights with the same two-pattern combat
 * as MOB_208120002, but only while SetLeaderOrder in Start returned true; otherwise it only waits.
 * Its phase (m_actState), half-health flag and action state are written to private params 0, 1 and
 * 2 by the setters at the bottom and read back in Start. In phase 0 it waits until the callback
 * registered with SetLeaderOrder sets action state 2. It then uses slot 7 and switches to phase 1,
 * where OnActiveActionEnd picks EnemyAttack or, after a hit below half health, a dashing
 * EnemyAttack2.
 */
using System;
using UnityEngine;

public class MOB_208120003 : AIBase
{
    /// <summary>
    /// These match the private param slots that the setters use for phase, half-health flag and
    /// action state.
    /// </summary>
    private const int ActStateIndex = 0;

    private const int ActStateIndex2 = 1;

    private const int ActStateIndex3 = 2;

    private bool m_waitRequest;

    private int m_actState;

    private int m_actionState;

    private int m_mobCountBase;

    private int m_hp50Frag;

    private int m_actionPoint;

    private bool m_parentFrag;

    private bool m_modeFrag;

    public override void Start()
    {
        base.Start();
        base.ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 5);
        // The returned flag gates all combat in OnActiveActionEnd, and OnChildActiveAction is
        // registered as the callback for it.
        m_parentFrag = SetLeaderOrder("MOB_208330000", OnChildActiveAction);
        // m_actState is read from private param 0 before the check, so a restored combat phase
        // is honoured.
        m_actState = GetPrivateParam(0);
        if (m_actState == 0)
        {
            SetCantHateTarget(value: true);
        }
        else
        {
            SetCantHateTarget(value: false);
        }
        m_actState = GetPrivateParam(0);
        m_hp50Frag = GetPrivateParam(1);
        m_actionState = GetPrivateParam(2);
    }

    protected override void OnChildActiveAction(int no)
    {
        OnChildActiveActionImpl(no, 0);
    }

    /// <summary>
    /// A number equal to baseNo sets action state 2 unless m_modeFrag is set; in phase 0 this makes
    /// WaitAction use slot 7 next. Any other number only queues a wait of 0.5 to 1 seconds, and
    /// MOB_208120004 overrides the caller to pass 1 as baseNo.
    /// </summary>
    protected void OnChildActiveActionImpl(int no, int baseNo)
    {
        if (no == baseNo)
        {
            if (!m_modeFrag)
            {
                SetActionState(2);
            }
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1f));
        }
    }

    protected override void OnActiveActionEnd()
    {
        if (m_parentFrag)
        {
            switch (m_actState)
            {
                case 0:
                    WaitAction();
                    break;
                case 1:
                    if (m_hp50Frag == 0)
                    {
                        EnemyAttack();
                    }
                    else
                    {
                        SwitchMoveMode(MOVEMODE.DASH);
                        EnemyAttack2();
                    }
                    break;
            }
        }
        else
        {
            // Without the link from SetLeaderOrder the enemy never attacks and only queues waits.
            ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1.5f));
        }
    }

    public void WaitAction()
    {
        switch (m_actionState)
        {
            case 0:
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1.5f));
                    // The alive count is stored, and once it is above zero the action state moves
                    // to 1, where the enemy just waits for the callback.
                    int aliveMobCount = GetAliveMobCount(208120001u);
                    m_mobCountBase = aliveMobCount;
                    if (m_mobCountBase > 0)
                    {
                        SetActionState(1);
                    }
                    break;
                }
            case 1:
                ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1.5f));
                break;
            case 2:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_07);
                // The action state is left at 2, so the first EnemyAttack call in phase 1 starts
                // in its state 2 branch.
                SetActState(1);
                break;
        }
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(1.6f, 2.8f));
            m_waitRequest = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                SetActionState(1);
                m_waitRequest = true;
                break;
            case 1:
                if ((double)TargetDistance < 6.0)
                {
                    if (UnityEngine.Random.Range(0, 100) <= 45)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        SetActionState(2);
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        SetActionState(2);
                    }
                }
                else
                {
                    ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
                }
                break;
            case 2:
                // Three slot 1 uses in this state (m_actionPoint 3) send it back to state 1; the
                // distance check below still runs in the same call.
                if (m_actionPoint > 2)
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
                    SetActionState(1);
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
            ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1f));
            m_waitRequest = false;
            return;
        }
        switch (m_actionState)
        {
            case 0:
                ActivateSkillAttackAI(AISKILL.SLOT_06);
                m_waitRequest = true;
                SetActionState(1);
                break;
            case 1:
                if (m_actionPoint < 2)
                {
                    Vector3 absTargetVector = GetAbsTargetVector();
                    // Within 5 units, a z component of GetAbsTargetVector below 0.7 picks slot 4,
                    // otherwise slot 6. Either counts as one of the two attacks made before the
                    // move to state 2.
                    if ((double)TargetDistance < 5.0)
                    {
                        if (absTargetVector.z < 0.7f)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                            m_actionPoint++;
                            m_waitRequest = true;
                            break;
                        }
                        ActivateSkillAttackAI(AISKILL.SLOT_06);
                        m_actionPoint++;
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
                    }
                }
                else
                {
                    // After two attacks it waits and moves to state 2, which uses slot 5 twice and
                    // then returns here. The cycle is two attacks, a wait, two slot 5 uses and a
                    // wait.
                    ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1f));
                    m_actionPoint = 0;
                    SetActionState(2);
                }
                break;
            case 2:
                if (m_actionPoint < 2)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    m_actionPoint++;
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1f));
                    m_actionPoint = 0;
                    SetActionState(1);
                }
                break;
            // Uses slot 2 once, then waits and returns to state 1.
            case 3:
                if (m_actionPoint < 1)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                    m_actionPoint++;
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(UnityEngine.Random.Range(0.5f, 1f));
                    m_actionPoint = 0;
                    SetActionState(1);
                }
                break;
        }
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
        // Every hit under 50 stores the flag and restarts at action state 0 through the setters,
        // so both are also written to the private params; m_actionPoint is reset but not stored.
        if (GetHpRateForAddDamage(damage) < 50)
        {
            SetHP50(1);
            SetActionState(0);
            m_actionPoint = 0;
        }
    }

    /// <summary>
    /// Each setter updates its field and writes it to the matching private param that Start reads
    /// back.
    /// </summary>
    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(0, m_actState);
    }

    private void SetHP50(int state)
    {
        m_hp50Frag = state;
        SetPrivateParam(1, m_hp50Frag);
    }

    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(2, m_actionState);
    }
}
