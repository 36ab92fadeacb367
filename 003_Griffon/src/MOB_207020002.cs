/*
 * Drives an enemy that picks skills by distance. Inside 1 unit it uses SLOT_01. From 1 to 5 units
 * it cycles through SLOT_04 and SLOT_05. From 5 to 7.5 units it uses SLOT_05 or keeps its range,
 * depending on the z component of GetAbsTargetVector. Beyond that it approaches. m_waitRequest and
 * m_attacked put a pause before the next decision.
 */
using UnityEngine;
using GriffonData;


public class MOB_207020002 : AIBase
{

    bool				m_attacked		 =	false;
    bool				m_waitRequest;
    bool                m_avoidanceFrag;
    /// <summary>
    /// Counts SLOT_05 uses in the mid-range cycle; the second use resets it.
    /// </summary>
    int                 m_attackcount;



    public override void Start()
    {

        base.Start();

        ChoiceTargetFunction = IsHatePeak;

        AddUpdateHateForRange(1.0f, 5);

    }

    public override void OnControllerColliderHit(ControllerColliderHit col)
    {
        if (col.gameObject.layer != LayerMask.NameToLayer("MapHit"))
        {
            m_avoidanceFrag = false;
        }
        else
        {
            m_avoidanceFrag = true;
        }
    }

    protected override void EnemyAttack()
    {

        if (m_waitRequest == true || m_attacked == true)
        {
            // The wait is 0.5–1.0 s, or 1.0–1.5 s after the direct attacks that set m_attacked.
            float waitTime = 0.5f;

            if (m_attacked == true)
            {
                waitTime += 0.5f;
            }

            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.5f));

            m_waitRequest   = false;
            m_attacked      = false;
            return;
        }

        Vector3 _distance = GetAbsTargetVector();

        if (TargetDistance < 1)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
            m_attacked = true;
        }
        else if (TargetDistance < 5)
        {
            // The mid-range cycle runs SLOT_04, then SLOT_05 with a wait, then SLOT_05 that resets
            // both the flag and the counter, unless a collision changes the flag first.
            if (m_avoidanceFrag == false)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_04);
                m_waitRequest = true;
                m_avoidanceFrag = true;
            }
            else
            {
                if (m_attackcount < 1)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    m_waitRequest = true;

                    m_attackcount++;
                }
                else
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_05);
                    m_avoidanceFrag = false;

                    m_attackcount = 0;
                }

            }
        }
        else if (TargetDistance < 7.5)
        {
            // This uses the z component of GetAbsTargetVector: below 0.5 it attacks, otherwise it
            // keeps about 6 units away.
            if (_distance.z < 0.5f)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_05);
                m_attacked = true;
            }
            else
            {
                ActivateKeepRangeAI(6.0f, 0.5f, false, Random.Range(1.5f, 2.0f));
                m_waitRequest = true;
            }
        }
        else
        {
            // This is the only branch that sets no wait flag.
            ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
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

}
