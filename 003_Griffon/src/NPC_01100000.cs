/*
 * Decides this NPC's next combat action each time OnActiveActionEnd runs, using the target, its
 * distance and flags kept between calls. Update counts elapsed time and latches m_quest8 once the
 * alive count for a fixed ID exceeds one. While m_quest8 is set and the target is not a player,
 * EnemyAttack calls Speech, which issues one 0.5 s wait after 5 s. Otherwise the file has the same
 * structure as its siblings: strike or reposition within 3 units, wait on the next pass, and an
 * approach with a stuck check that leads to a skill. Damage taken becomes hate.
 */
using System;
using UnityEngine;
using Griffon;

public class NPC_01100000 : NpcAIBase
{
    private bool m_waitRequest = false;
    private bool m_attacked = false;
    /// <summary>
    /// Latched true by Update and never reset here; it enables the Speech call.
    /// </summary>
    private bool m_quest8 = false;
    /// <summary>
    /// Becomes true once Speech issues its wait, which stops any further Speech waits.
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

        // The count is only queried until the latch is set, after which this check is skipped
        // every frame.
        if (m_quest8 == false)
        {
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
            // Returning early leaves m_lastPos at its value from before the wait.
            return;
        }
        else
        {
            // Speech does nothing until m_countTime exceeds 5 s, so calls made earlier only retry
            // on later passes.
            if (m_scriptFrag1OFF == false && m_quest8 == true)
            {
                Speech();
            }

            // Distance logic still runs after Speech in the same pass. Example: distance 2.0 and
            // car.z 1.0 fires the skill.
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
                // Less than 0.2 units moved, measured squared against 0.04, counts as stuck.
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

        // Recorded for the next stuck comparison; wait passes skip it.
        m_lastPos = this.CachedTransform.position;
    }

    public void Speech()
    {
        if (m_countTime > 5.0f)
        {
            // Either result of the random draw gives the same 0.5 s wait and sets the latch.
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
