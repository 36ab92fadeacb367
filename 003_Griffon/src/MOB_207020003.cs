/*
 * Runs a three-state machine that is stored in private param 0. State 0 fights near the target
 * until m_countTime reaches m_escapeTime. State 1 uses SLOT_05 once and moves to state 2. State 2
 * sets SetCantHateTarget(true) and waits on every call. Separately, whenever the target starts a
 * skill, the enemy dodges with SLOT_04 if avoidance is allowed and the target is within 4 units.
 */
using UnityEngine;
using GriffonData;

public class MOB_207020003 : AIBase
{

    const int           ActStateIndex =   0;

    bool		        m_waitRequest;
    int					m_actionState;
    float               m_countTime;
    /// <summary>
    /// Seconds of accumulated Update time before state 0 hands over to state 1; the constructor
    /// sets it to 30.
    /// </summary>
    protected float     m_escapeTime;
    /// <summary>
    /// Starts true. It is cleared by a non-MapHit collision and set again by a MapHit collision or
    /// after each wait.
    /// </summary>
    bool                m_avoidanceFlag = true;

    public MOB_207020003()
    {
        m_escapeTime = 30;
    }

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;

        AddUpdateHateForRange(1.0f, 5);

        // Reads back the state last stored by SetActionState rather than always starting at 0.
        m_actionState = GetPrivateParam(ActStateIndex);
    }

    public override void OnControllerColliderHit(ControllerColliderHit col)
    {
        if (col.gameObject.layer != LayerMask.NameToLayer("MapHit"))
        {
            m_avoidanceFlag = false;
        }
        else
        {
            m_avoidanceFlag = true;
        }
    }

    protected override void Update()
    {
        base.Update();

        // This accumulates every frame, whatever the current state or target.
        m_countTime  += Time.deltaTime;
    }

    protected override void EnemyAttack()
    {

        if (m_waitRequest == true)
        {
            ActivateWaitAI(Random.Range(0.5f, 1));
            m_waitRequest = false;
            m_avoidanceFlag = true;
            return;
        }

        switch(m_actionState)
        {
            case 0:
                {
                    if(m_countTime >= m_escapeTime)
                    {
                        // The rest of case 0 still runs in this call; state 1 takes effect on the
                        // next call.
                        SetActionState(1);

                    }

                    if (TargetDistance < 2.5)
                    {
                        // Values 0–70 of 0–99 give a 71% chance to attack; inside that, 0–60 gives
                        // 61% for SLOT_01.
                        if(Random.Range(0, 100) <= 70)
                        {
                            if(Random.Range(0, 100) <= 60)
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_01);
                            }
                            else
                            {
                                ActivateSkillAttackAI(AISKILL.SLOT_04);
                            }

                        }
                        else
                        {
                            if (Random.Range(0, 100) <= 40)
                            {
                                // Arc move around the target's current position with radius 1.5;
                                // the false direction is picked for rolls 0–40 (41%).
                                SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 1.5f, false));
                            }
                            else
                            {
                                SetActiveAction(new AIArcMove(TargetObject.CachedTransform.position, 1.5f, true));
                            }

                        }

                        // Every close-range action is followed by a 0.5–1 s wait.
                        m_waitRequest = true;
                    }
                    else if (TargetDistance < 8)
                    {
                        ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
                    }
                    else
                    {
                        ActivateWaitAI(Random.Range(0.8f, 1.0f));
                    }

                }
                break;
            case 1:
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    // State 1 therefore fires SLOT_05 only once.
                    SetActionState(2);
                }
                break;
            case 2:
                {
                    // State 2 repeats on every call: it drops the target from hate and waits
                    // 1.5–2.5 s.
                    SetCantHateTarget(true);
                    ActivateWaitAI(Random.Range(1.5f, 2.5f));
                }
                break;
        }
    }

    /// <summary>
    /// Called when the target starts a skill. The call to Logger.Debug only records whether
    /// IsConfrontTarget is true.
    /// </summary>
    protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
    {
        // スキル開始の瞬間にカウンター状態判定
        if(IsConfrontTarget() == true)
        {
            Logger.Debug("**********Confront**********");
        }
        else
        {
             Logger.Debug("**********Unconfront**********");
        }

        // 攻撃される前に回避行動
        if (m_avoidanceFlag == true && TargetDistance < 4)
        {
            //回避行動で逃げる


            ActivateSkillAttackAI(AISKILL.SLOT_04);
        }

    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }


    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }


    /// <summary>
    /// Updates the field and private param 0 together so that Start can restore the state.
    /// </summary>
    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}
