/*
 * Drives a melee enemy that limits its combos and chains a follow-up after a back attack. At close
 * range a 0–99 roll picks between SLOT_01, up to three in a row, and the rarer SLOT_02/03/04.
 * SLOT_04 with m_backAttack makes OnActiveActionEnd fire SLOT_05 next. The fields are protected
 * and StartImpl and EnemyAttack are virtual or overridden, so subclasses reuse this state.
 */
using UnityEngine;
using GriffonData;


public class MOB_208010000 : AIBase
{
    protected bool				m_waitRequest;
    protected bool              m_attackFrag;
    /// <summary>
    /// When set, the next action end uses SLOT_05 in place of the base handling.
    /// </summary>
    protected bool              m_backAttack;
    /// <summary>
    /// Consecutive SLOT_01 uses; at 3, close range must choose another branch.
    /// </summary>
    protected int               m_attackCount;


    public override void Start()
    {
        base.Start();

        // StartImpl lets subclasses change the target and hate setup after base.Start.
        StartImpl();
    }

    protected virtual void StartImpl()
    {
        ChoiceTargetFunction = IsHatePeak;

        AddUpdateHateForRange(0.5f, 5);
    }

    protected override void OnActiveActionEnd()
    {
        if (m_backAttack == true)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_05);
            m_backAttack    = false;
            m_waitRequest   = true;
        }
        else
        {
            base.OnActiveActionEnd();
        }
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest == true)
        {
            ActivateWaitAI(Random.Range(1.2f, 1.8f));

            m_waitRequest = false;
            return;
        }

        // rnd selects the branch; rnd1 splits SLOT_02 and SLOT_03 50/50.
        int rnd = Random.Range(0, 100);
        int rnd1 = Random.Range(0, 100);

        if (TargetDistance < 2.5f)
        {
            // Rolls 0–39 use SLOT_01 while fewer than 3 have been used. Once a special attack sets
            // m_attackFrag, the special branches are skipped, so the enemy waits until a SLOT_01
            // clears the flag.
            if (rnd < 40 && m_attackCount < 3)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_waitRequest = true;

                m_attackFrag = false;

                m_attackCount++;
            }
            else if (m_attackFrag == false && rnd >= 20 && rnd < 35)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_04);

                m_attackFrag    = true;
                m_backAttack    = true;

                m_attackCount   = 0;
            }
            else if (m_attackFrag == false && rnd >= 5 && rnd < 20)
            {
                if (rnd1 < 50)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_02);
                    m_waitRequest = true;
                    m_attackFrag = true;

                    m_attackCount = 0;
                }
                else
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_03);
                    m_waitRequest = true;
                    m_attackFrag = true;

                    m_attackCount = 0;
                }
            }
            else if (m_attackFrag == false && rnd < 5)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_04);

                m_attackFrag = true;

                m_attackCount = 0;
            }
            else
            {
                ActivateWaitAI(Random.Range(0.2f, 0.5f));
            }
        }
        else if (TargetDistance < 4.5f)
        {
            // At mid range, rolls 0–29 (30%) use SLOT_05; the rest approach.
            if (rnd < 30)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_05);
            }
            else
            {
                ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
            }
        }
        else if (TargetDistance < 8.5f)
        {
            ActivateApproachAI(1, Random.Range(0.5f, 0.6f));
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
