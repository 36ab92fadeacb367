/*
 * Chooses this NPC's next combat action each time OnActiveActionEnd runs, from the target, its
 * distance and flags kept between calls. A player target is waited out within 4 units and
 * otherwise approached. Other targets closer than 1.5 units trigger a keep-range move with its
 * third argument true. Between 1.5 and 3.5 units the NPC strikes or repositions, and the next pass
 * always waits after any of these. Farther away it approaches, and a barely moving NPC sets
 * m_connectionFrag so its next action is a skill through Destructive_object. Damage taken becomes
 * hate toward the attacker.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_02000000 : NpcAIBase
{
    /// <summary>
    /// Makes the next non-player pass wait after any close-range action; the wait clears it.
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
            // A pending stuck flag is served before EnemyAttack with one skill.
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
        // Keeps the next movement check from re-flagging until a keep-range pass clears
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
                // A squared distance under 0.04 means the NPC moved less than 0.2 units since the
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

            // The wait lasts 1.0 to 1.5 s, or 2.0 to 2.5 s when m_attacked is set.
            ActivateWaitAI(UnityEngine.Random.Range(randTime, randTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            // The early return leaves m_lastPos at its value from before the wait.
            return;
        }
        else
        {
            // Example: distance 1.2 takes the first branch; distance 3.0 with car.z 0.8 fires the
            // skill; distance 3.0 with car.z 1.0 repositions.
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

        // Saved for the next stuck comparison, including after player-branch passes.
        m_lastPos = this.CachedTransform.position;
    }
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    /// <summary>
    /// Damage becomes hate through an unchecked uint-to-int cast.
    /// </summary>
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        AddHate(attackerUID, (int)damage);
    }
}
