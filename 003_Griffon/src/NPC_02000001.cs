/*
 * Picks this NPC's next combat action each time OnActiveActionEnd runs, from the target, its
 * distance and flags kept between calls. Player targets are waited out within 4 units and
 * approached beyond that. Other targets closer than 1.5 units trigger a keep-range move with its
 * third argument true, and between 1.5 and 3.5 units the NPC strikes or repositions; either way
 * the next pass waits. Once m_countTime passes 6.5 s, one pass adds a 0.5 s wait before the
 * distance logic. Far approaches carry a stuck check that leads to a skill, and damage taken
 * becomes hate.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_02000001 : NpcAIBase
{
    private bool m_waitRequest = false;
    private bool m_attacked = false;
    /// <summary>
    /// Latches after the timed wait so that wait is issued at most once.
    /// </summary>
    private bool m_scriptFrag1OFF = false;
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

        // Elapsed seconds summed from frame times, compared against 6.5 in EnemyAttack.
        m_countTime += Time.deltaTime;
    }

    
    protected override void OnActiveActionEnd()
    {
        if (TargetObject != null)
        {
            // A stuck flag from the last approach is answered first with one skill.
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
        // Suppresses an immediate repeat of the stuck trigger until the next keep-range pass.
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
            float randTime = 1.0f;

            if (m_attacked == true)
            {
                randTime++;
            }

            // The wait is 1.0 to 1.5 s, or 2.0 to 2.5 s when m_attacked is set.
            ActivateWaitAI(UnityEngine.Random.Range(randTime, randTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            // Returning keeps the stuck baseline from before the wait.
            return;
        }
        else
        {
            // Both draw outcomes give the same 0.5 s wait and set the latch, and the distance
            // checks below still run in this pass.
            if (m_scriptFrag1OFF == false && m_countTime > 6.5f)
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
            // Example: distance 2.0 with car.z 0.5 fires the skill; 4.0 falls through to the
            // approach and stuck check.
            if (TargetDistance < 1.5f)
            {
                ActivateKeepRangeAI(3.0f, 1.0f, true, UnityEngine.Random.Range(1.5f, 2.0f));
                m_waitRequest = true;
            }
            else if (TargetDistance < 3.5f)
            {
                if (car.z < 1.0f)
                {
                    ActivateSkill();

                    m_waitRequest = true;
                    m_attackFlag = true;
                }
                else
                {
                    ActivateKeepRangeAI(3.0f, 0.7f, false, UnityEngine.Random.Range(1.5f, 2.0f));
                    m_waitRequest = true;
                }
            }
            else
            {
                // A squared move under 0.04, meaning less than 0.2 units, sets the stuck flag.
                float d = (m_lastPos - this.CachedTransform.position).sqrMagnitude;

                if (m_attackFlag == false && d < 0.2f * 0.2f)
                {
                    ActivateWaitAI(0.2f);

                    m_connectionFrag = true;
                    m_attackFlag = false;
                }
                else
                {
                    ActivateKeepRangeAI(3.0f, 0.7f, false, UnityEngine.Random.Range(0.5f, 1.0f));
                    m_attackFlag = false;
                }
            }
        }

        // Position recorded for the next pass's stuck comparison.
        m_lastPos = this.CachedTransform.position;
    }
    
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    /// <summary>
    /// Hate grows by the damage amount, with the uint cast unchecked.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
