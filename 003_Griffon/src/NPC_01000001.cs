/*
 * Chooses this NPC's next combat action each time OnActiveActionEnd runs, from the target, its
 * distance and flags kept between calls. Player targets are waited out within 4 units and
 * approached beyond that. Other targets within 3 units are struck or repositioned, with a wait on
 * the following pass. Once m_countTime passes 5 s, one pass adds a 0.5 s wait before the distance
 * logic. Approaches include a stuck check that leads to a skill through Destructive_object, and
 * damage taken becomes hate.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_01000001 : NpcAIBase
{
    private bool m_waitRequest = false;
    private bool m_attacked = false;
    private float m_countTime = 0;
    private bool m_attackFlag = false;
    private bool m_connectionFrag = false;
    /// <summary>
    /// Latches true once the timed 0.5 s wait has been issued, so that wait happens at most once.
    /// </summary>
    private bool m_scriptFrag1OFF = false;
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

        // Seconds since this component began updating, summed from frame times; read by the timed
        // wait in EnemyAttack.
        m_countTime += Time.deltaTime;
    }

    
    protected override void OnActiveActionEnd()
    {
        if (TargetObject != null)
        {
            // A stuck flag left by the last approach is handled first with one skill.
            if (m_connectionFrag == true)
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
        // Stops the next movement check from re-flagging stuck until a keep-range pass clears
        // m_attackFlag.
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

            // The wait is 0.5 to 1.0 s, or 1.5 to 2.0 s when m_attacked is set.
            ActivateWaitAI(UnityEngine.Random.Range(randTime, randTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            // The early return keeps m_lastPos from before the wait for the next stuck check.
            return;
        }
        else
        {
            // Both outcomes of the random draw issue the same 0.5 s wait and set the latch, and
            // execution then continues into the distance checks in the same pass.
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
            // Example: distance 1.0 and car.z 0.4 fires the skill; the next pass waits because
            // m_waitRequest is set.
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
                // A squared move under 0.04 means under 0.2 units since the last pass that
                // recorded a position.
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

        // Position kept for the next pass's stuck comparison.
        m_lastPos = this.CachedTransform.position;
    }
    
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
