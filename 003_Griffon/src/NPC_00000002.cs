/*
 * Picks this NPC's next combat action each time OnActiveActionEnd runs, using the current target,
 * its distance and a few flags kept between calls. Against a player it waits while within 4 units
 * and otherwise moves to keep range. Against other targets a strike or reposition is always
 * followed by a wait on the next pass. EnemyAttack stores its position on each pass that does not
 * wait; if a later pass finds it has barely moved, it sets m_connectionFrag and the following
 * action becomes a skill through Destructive_object. Damage taken is added as hate toward the
 * attacker.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_00000002 : NpcAIBase
{
    /// <summary>
    /// Set after a strike or reposition so that the next non-player pass waits instead; that wait
    /// clears it.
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
            // A pending stuck flag takes priority over EnemyAttack, so Destructive_object runs
            // once and then normal attack logic resumes.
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
        // Setting m_attackFlag keeps the next movement check from flagging stuck again at once;
        // the next keep-range pass clears it.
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
                // Squared distance moved since m_lastPos; comparing with 0.2 squared (0.04) avoids
                // a square root, so a move of 0.1 units gives 0.01 and counts as stuck.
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

            // With m_attacked false the wait is 1.0 to 1.5 s; with it true randTime becomes 2.0
            // and the wait is 2.0 to 2.5 s.
            ActivateWaitAI(UnityEngine.Random.Range(randTime, randTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            // Returning here skips the m_lastPos update, so the next stuck check measures from the
            // position recorded before this wait.
            return;
        }
        else
        {
            // Example: distance 2.0 with car.z 0.5 falls through to the skill branch, and the next
            // pass then waits because m_waitRequest is set.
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

        // Every pass that reaches this point, including the player branch, records the position
        // for the next stuck check.
        m_lastPos = this.CachedTransform.position;
    }
    
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    /// <summary>
    /// The uint damage is converted unchecked, so a value above int.MaxValue would reach AddHate as
    /// a negative number.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
