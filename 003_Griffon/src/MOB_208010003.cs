/*
 * Runs a two-state enemy stored in private param 0. State 0 flies and waits 1 s, sometimes showing
 * a speech balloon chosen by distance. The first damage switches to state 1 and shows another
 * balloon. State 1 attacks or approaches, and each of those actions is followed by a 0.8–1.0 s
 * wait.
 */
using UnityEngine;
using GriffonData;

public class MOB_208010003 : AIBase
{

    const int           ActStateIndex = 0;

    int					m_actState;
    bool				m_waitRequest;

    public override void Start()
    {
        base.Start();

        StartImpl();

        // Read after StartImpl, so a state stored earlier is restored.
        m_actState = GetPrivateParam(ActStateIndex);
    }

    protected virtual void StartImpl()
    {
        ChoiceTargetFunction = IsHatePeak;

        AddUpdateHateForRange(0.5f, 5);
    }


    protected override void EnemyAttack()
    {
        if (m_waitRequest == true)
        {
            ActivateWaitAI(Random.Range(0.8f, 1.0f));

            m_waitRequest = false;
            return;
        }

        switch (m_actState)
        {
            case 0:
                {
                    SwitchMoveMode(MOVEMODE.FLY);

                    ActivateWaitAI(1.0f);

                    if (TargetDistance < 4.5)
                    {
                        // Rolls 0–20 of 0–99 give about a 21% chance of the balloon on each call.
                        if (Random.Range(0, 100) <= 20)
                        {
                            ShowSpeechBalloon(20801001);
                        }
                    }
                    else if (TargetDistance < 7)
                    {
                        if (Random.Range(0, 100) <= 20)
                        {
                            ShowSpeechBalloon(20801000);
                        }
                    }
                }
                break;
            case 1:
                {
                    SwitchMoveMode(MOVEMODE.IDLE);


                    if (TargetDistance < 2)
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                    }
                    else
                    {
                        ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                    }
                    // Every state-1 action is followed by a wait.
                    m_waitRequest = true;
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

        // Only the first damage while in state 0 switches the enemy to ground combat.
        if (m_actState == 0)
        {
            SwitchMoveMode(MOVEMODE.IDLE);

            SetActState(1);

            ShowSpeechBalloon(20801002);
        }
    }


    /// <summary>
    /// Keeps the field and private param 0 in step so that Start can restore the state.
    /// </summary>
    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }
}
