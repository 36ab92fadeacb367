/*
 * Selects this NPC's next combat move each time OnActiveActionEnd runs, based on the target, its
 * distance and flags carried between calls. A player target within 4 units is waited out; a
 * farther one is approached. Other targets within 3 units are struck or repositioned, then a
 * shorter wait follows on the next pass. Beyond 3 units the NPC approaches, and if it has barely
 * moved since the last recorded position, its next action becomes a skill through
 * Destructive_object. Damage taken is turned into hate toward the attacker.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_01000000 : NpcAIBase
{
    /// <summary>
    /// Forces the next non-player pass to wait after a strike or reposition.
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
            // Checked before EnemyAttack so a flagged stuck state is answered with one skill
            // first.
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
        // Prevents the very next stuck check from firing again straight after this skill.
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
                // Squared distance since the last recorded position; below 0.2 * 0.2 = 0.04 counts
                // as not having moved.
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

            // Here randTime starts at 0.5, so the wait is 0.5 to 1.0 s, or 1.5 to 2.0 s when
            // m_attacked is set.
            ActivateWaitAI(UnityEngine.Random.Range(randTime, randTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            // Returning skips the position update below, keeping the stuck baseline from before
            // the wait.
            return;
        }
        else
        {
            // Example: distance 2.5 with car.z 1.0 passes the 1.5 test and fires the skill; with
            // car.z 2.0 it repositions instead.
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

        // Stores the position reached so the next pass can tell whether the NPC moved.
        m_lastPos = this.CachedTransform.position;
    }
    
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Damage becomes hate through an unchecked uint-to-int cast.
        AddHate(attackerUID, (int)damage);
    }
}
