/*
 * Drives a skirmisher that uses SLOT_01 once at very close range and then keeps its distance. It
 * backs off to 3 units inside 2.5 and to 5 units inside 5, and just waits beyond that. Wait
 * requests insert short pauses between decisions.
 */
using UnityEngine;
using GriffonData;


public class MOB_207020001 : AIBase
{

    bool				m_attacked		 =	false;
    bool				m_waitRequest;
    /// <summary>
    /// While true, the close attack is blocked. It is set by a MapHit collision or after the
    /// attack, and cleared by any other collision or by the mid-range retreat.
    /// </summary>
    bool                m_avoidanceFrag;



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
            // The wait is 0.1–0.3 s, or 0.2–0.4 s when m_attacked is set.
            float waitTime = 0.1f;

            if (m_attacked == true)
            {
                waitTime += 0.1f;
            }

            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.2f));

            m_waitRequest   = false;
            m_attacked      = false;
            return;
        }



        if (TargetDistance < 1.5f)
        {
            // The enemy attacks once; the next close-range decision retreats instead.
            if (m_avoidanceFrag == false)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_avoidanceFrag = true;
            }
            else
            {
                ActivateKeepRangeAI(3.0f, 0.5f, true, Random.Range(1.2f, 1.6f));
                // With no wait request set, the next decision follows the retreat directly.
                m_waitRequest = false;
            }
        }
        else if (TargetDistance < 2.5f)
        {
            ActivateKeepRangeAI(3.0f, 0.5f, true, Random.Range(1.2f, 1.6f));
            m_waitRequest = true;
        }
        else if (TargetDistance < 5)
        {
            ActivateKeepRangeAI(5.0f, 0.5f, true, Random.Range(1.2f, 1.6f));
            // Clearing avoidance here lets the next close contact attack again.
            m_avoidanceFrag = false;
            m_waitRequest = true;
        }
        else
        {
            ActivateWaitAI(Random.Range(0.8f, 1.0f));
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
