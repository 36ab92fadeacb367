/*
 * Runs a three-state machine stored in private param 0. Idle flies and uses SLOT_07 until damage
 * moves it to flight. Flight lands with SLOT_08 and enters battle. Battle spends action points on
 * range-based actions. OnActiveActionEnd calls EnemyAttack directly, so every finished action
 * leads straight into the next decision.
 */
using UnityEngine;
using GriffonData;


public class MOB_207050001 : AIBase
{

    const int STATE_IDLE    = 0;
    const int STATE_FLIGHT  = 1;
    const int STATE_BATTLE  = 2;


    /// <summary>
    /// 0 means the opening wait, 1–4 mean range-based actions, and 5 makes a SLOT_02 attack that
    /// resets the count to 1.
    /// </summary>
    int                 m_actionPoint;
    bool                m_waitRequest;

    const int           ActStateIndex = 0;
    int                 m_actionState;
                        // 0:待機  1:飛行  2:攻撃

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;

        AddUpdateHateForRange(2.0f, 5);

        m_actionState = GetPrivateParam(ActStateIndex);
    }

    protected override void OnActiveActionEnd()
    {
        // This replaces the base handling, so a new decision starts as soon as each action ends.
        EnemyAttack();
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest == true)
        {
            // A pending wait also returns the enemy to idle move mode for 4.5–5.5 s.
            SwitchMoveMode(MOVEMODE.IDLE);
            ActivateWaitAI(Random.Range(4.5f, 5.5f));
            m_waitRequest = false;
            return;
        }

        switch (m_actionState)
        {
            case STATE_IDLE:
                {
                    SwitchMoveMode(MOVEMODE.FLY);

                    // Idle repeats fly mode and SLOT_07 on every call until OnDamage changes the
                    // state.
                    ActivateSkillAttackAI(AISKILL.SLOT_07);
                }
                break;
            case STATE_FLIGHT:
                {
                    SwitchMoveMode(MOVEMODE.IDLE);


                    // SLOT_08 runs once on landing, then the machine stays in battle.
                    ActivateSkillAttackAI(AISKILL.SLOT_08);
                    SetActionState(STATE_BATTLE);
                }
                break;
            case STATE_BATTLE:
                {

                    // Only the first battle call takes this long opening wait.
                    if (m_actionPoint == 0)
                    {
                        ActivateWaitAI(Random.Range(5.0f, 5.5f));
                        m_actionPoint++;
                    }
                    else if (m_actionPoint <= 4)
                    {
                        // Skill by distance: under 2 uses SLOT_04, under 3.5 uses SLOT_01, under 9
                        // approaches without a wait, and under 12 uses SLOT_02.
                        if (TargetDistance < 2)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_04);
                            m_waitRequest = true;
                            m_actionPoint++;
                        }
                        else if (TargetDistance < 3.5)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_01);
                            m_waitRequest = true;
                            m_actionPoint++;
                        }
                        else if (TargetDistance < 9)
                        {
                            ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                            m_actionPoint++;
                        }
                        else if (TargetDistance < 12)
                        {
                            ActivateSkillAttackAI(AISKILL.SLOT_02);
                            m_waitRequest = true;
                            m_actionPoint++;
                        }
                        else
                        {
                            // A target beyond 12 units uses no action point.
                            ActivateWaitAI(Random.Range(3.5f, 4.5f));
                        }
                    }
                    else
                    {

                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_actionPoint = 1;
                        m_waitRequest = true;
                    }
                }

                break;
        }

    }


    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }


    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);

        // Only the first damage while idle starts the flight state.
        if (m_actionState == STATE_IDLE)
        {
            SetActionState(1);
        }
    }



    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}
