/*
 * Chooses this NPC's next combat action each time OnActiveActionEnd runs, from the target, its
 * distance and flags kept between calls. A player target is waited out within 4 units and
 * otherwise followed at range. Other targets get a skill or reposition inside 2.5 units and,
 * beyond that, an approach with a stuck check. A pending m_connectionFrag diverts the next action
 * into Destructive_object, and damage taken becomes hate toward the attacker.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_00000003 : NpcAIBase
{
    /// <summary>
    /// Set after any action inside 2.5 units so the next non-player pass waits; cleared by that
    /// wait.
    /// </summary>
    private bool m_waitRequest = false;
    private bool m_attacked = false;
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
    }

    
    protected override void OnActiveActionEnd()
    {
        if (TargetObject != null)
        {
            // The stuck flag set by EnemyAttack wins here, so one skill is fired before attack
            // logic resumes.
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
        // Blocks an immediate second stuck trigger until a keep-range pass clears m_attackFlag.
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
                // A squared move below 0.04 means less than 0.2 units travelled since the last
                // recorded position.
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
            // Leaving early keeps m_lastPos at its value from before the wait.
            return;
        }
        else
        {
            // Unlike the variants with a 1.5 unit retreat branch, any target under 2.5 units is
            // either struck or repositioned. Example: distance 2.0 and car.z 1.3 fails the 1.2
            // test and repositions.
            if (TargetDistance < 2.5f)
            {
                if (car.z < 1.2f)
                {
                    ActivateSkill();

                    m_waitRequest = true;
                    m_attackFlag = true;
                }
                else
                {
                    ActivateKeepRangeAI(2.0f, 1.0f, false, UnityEngine.Random.Range(1.5f, 2.0f));
                    m_waitRequest = true;
                }
            }
            else
            {
                float d = (m_lastPos - this.CachedTransform.position).sqrMagnitude;

                if (m_attackFlag == false && d < 0.2f * 0.2f)
                {
                    ActivateWaitAI(0.2f);

                    m_connectionFrag = true;
                    m_attackFlag = false;
                }
                else
                {
                    ActivateKeepRangeAI(2.0f, 1.0f, false, UnityEngine.Random.Range(0.5f, 1.0f));

                    m_attackFlag = false;
                }

            }
        }

        // Saved for the next pass's stuck comparison; wait passes never reach this line.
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
