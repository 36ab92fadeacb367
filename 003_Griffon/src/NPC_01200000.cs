/*
 * Picks this NPC's next combat action each time OnActiveActionEnd runs, with two modes switched by
 * m_quest8. Update accumulates elapsed time and latches m_quest8 once the alive count for a fixed
 * ID exceeds one. Before that latch, EnemyAttack handles targets in the same way as the sibling
 * files: strike or reposition within 3 units, wait on the next pass, and an approach with a stuck
 * check that leads to Destructive_object. After it, EnemyAttack_qest8 takes over every pass. That
 * method has no stuck check, adds a one-time timed wait, and strikes within 2 units. Damage taken
 * becomes hate.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_01200000 : NpcAIBase
{
    private bool m_waitRequest = false;
    private bool m_attacked = false;
    /// <summary>
    /// Set by Update and never cleared here, so the switch to EnemyAttack_qest8 is permanent.
    /// </summary>
    private bool m_quest8 = false;
    /// <summary>
    /// Set once the timed 0.5 s wait in EnemyAttack_qest8 has been issued.
    /// </summary>
    private bool m_scriptFrag1OFF;
    private float m_countTime = 0;
    private bool m_attackFlag = false;
    private bool m_connectionFrag = false;
    private Vector3 m_lastPos;

    public override void Start()
    {
        base.Start();

        this.ChoiceTargetFunction = IsNearestMobOrPlayer;
        AddNpcUpdateHateForRange(0.5f, 5);
    }

    protected override void Update()
    {
        base.Update();

        m_countTime += Time.deltaTime;

        if (m_quest8 == false)
        {
            // The count is polled every frame until it first exceeds one.
            if (GetAliveMobCount(209010191) > 1)
            {
                m_quest8 = true;
            }
        }
    }

    protected override void OnActiveActionEnd()
    {
        if (TargetObject != null)
        {
            // This check comes before the stuck check, so a stuck flag raised before the mode
            // switch is never acted on afterwards.
            if (m_quest8 == true)
            {
                EnemyAttack_qest8();
            }
            else if (m_connectionFrag == true)
            {
                Destructive_object();
            }
            else
            {
                EnemyAttack();
            }
        }
        else
        {
            EnemyStandby();
        }
    }

    public void Destructive_object()
    {
        ActivateSkill();

        m_connectionFrag = false;
        // Blocks a repeat stuck trigger until a keep-range pass clears m_attackFlag.
        m_attackFlag = true;
    }
    
    protected override void EnemyAttack()
    {
        Vector3 car = GetAbsTargetVector();

        if (TargetObject.IsPlayer == true)
        {
            if (TargetDistance < 4)
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
            }
            else
            {
                float d = (m_lastPos - this.CachedTransform.position).sqrMagnitude;

                if (m_attackFlag == false && d < 0.2f * 0.2f)
                {
                    ActivateWaitAI(0.2f);

                    m_connectionFrag = true;
                }
                else
                {
                    ActivateKeepRangeAI(3.0f, 1.5f, false, UnityEngine.Random.Range(0.1f, 0.5f));

                    m_attackFlag = false;
                }
            }
        }
        else if (m_waitRequest == true || m_attacked == true)
        {
            float randTime = 0.5f;

            if (m_attacked == true)
            {
                randTime++;
            }

            // In normal mode the wait is 0.5 to 1.0 s, or 1.5 to 2.0 s when m_attacked is set.
            ActivateWaitAI(UnityEngine.Random.Range(randTime, randTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            // Skips the position update so the stuck baseline predates the wait.
            return;
        }
        else
        {
            // Example: distance 2.9 and car.z 1.4 fires the skill and sets both flags.
            if (TargetDistance < 3.0f)
            {
                if (car.z < 1.5f)
                {
                    ActivateSkill();

                    m_waitRequest = true;
                    m_attackFlag = true;
                }
                else
                {
                    ActivateKeepRangeAI(2.5f, 1.0f, false, UnityEngine.Random.Range(1.5f, 2.0f));
                    m_waitRequest = true;
                }
            }
            else
            {
                // A squared move under 0.04 means less than 0.2 units travelled, which sets the
                // stuck flag.
                float d = (m_lastPos - this.CachedTransform.position).sqrMagnitude;

                if (m_attackFlag == false && d < 0.2f * 0.2f)
                {
                    ActivateWaitAI(0.2f);

                    m_connectionFrag = true;
                    m_attackFlag = false;
                }
                else
                {
                    ActivateKeepRangeAI(2.5f, 1.0f, false, UnityEngine.Random.Range(0.5f, 1.0f));

                    m_attackFlag = false;
                }

            }
        }

        // Position recorded for the next normal-mode stuck check; EnemyAttack_qest8 never updates
        // it.
        m_lastPos = this.CachedTransform.position;
    }

    /// <summary>
    /// Uses longer waits than normal mode: 1.0 to 1.5 s, or 2.0 to 2.5 s when m_attacked is set. It
    /// never touches m_attackFlag or m_lastPos.
    /// </summary>
    public void EnemyAttack_qest8()
    {
        if (TargetObject.IsPlayer == true)
        {
            if (TargetDistance < 4)
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
            }
            else
            {
                {
                    ActivateKeepRangeAI(3.0f, 1.5f, false, UnityEngine.Random.Range(0.1f, 0.5f));
                }
            }
        }
        else if (m_waitRequest == true || m_attacked == true)
        {
            float randTime = 1.0f;

            if (m_attacked == true)
            {
                randTime++;
            }

            ActivateWaitAI(UnityEngine.Random.Range(randTime, randTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
        }
        else
        {
            // Runs once after m_countTime exceeds 5 s, whichever way the draw falls, and execution
            // then continues into the distance check in the same pass.
            if (m_scriptFrag1OFF == false && m_countTime > 5.0f)
            {
                if (UnityEngine.Random.Range(0, 100) <= 50)
                {
                    ActivateWaitAI(0.5f);
                    m_scriptFrag1OFF = true;
                }
                else
                {
                    ActivateWaitAI(0.5f);
                    m_scriptFrag1OFF = true;
                }
            }
            
            // Example: a target at 1.5 units draws the skill and a wait on the next pass; at 2.0
            // or more the NPC keeps range with no wait request.
            if (TargetDistance < 2.0f)
            {
                ActivateSkill();

                m_waitRequest = true;
            }
            else
            {
                ActivateKeepRangeAI(3.0f, 1.5f, false, UnityEngine.Random.Range(0.1f, 0.5f));
            }
        }

    }
    
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    /// <summary>
    /// Damage is added as hate through an unchecked uint-to-int cast.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
