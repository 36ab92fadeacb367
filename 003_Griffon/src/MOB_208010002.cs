/*
 * Changes MOB_208010000's EnemyAttack: waits are shorter (0.2–0.5 s), SLOT_04 with a back attack
 * covers rolls below 35, and a second roll in the same call can add SLOT_06. The inherited
 * OnActiveActionEnd still chains SLOT_05 after a back attack.
 */
using UnityEngine;
using GriffonData;


public class MOB_208010002 : MOB_208010000
{

    protected override void EnemyAttack()
    {

        if (m_waitRequest == true)
        {
            ActivateWaitAI(Random.Range(0.2f, 0.5f));

            m_waitRequest = false;
            return;
        }

        int rnd = Random.Range(0, 100);
        int rnd1 = Random.Range(0, 100);

        if (TargetDistance < 2.5f)
        {
            if (rnd < 40 && m_attackCount < 3)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_waitRequest = true;

                m_attackFrag = false;

                m_attackCount++;
            }
            else if (m_attackFrag == false && rnd < 35)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_04);

                m_attackFrag = true;
                m_backAttack = true;

                m_attackCount = 0;
            }
            else if (m_attackFrag == false && rnd < 20)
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

            // Checked after the chain above in the same call, using the same rnd. For example, rnd
            // 10 with count 0 runs SLOT_01 (count 1) and then SLOT_06 (count 2).
            if (rnd < 25 && m_attackCount < 3)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_06);
                // SLOT_06 counts toward the same three-in-a-row limit as SLOT_01 and clears the
                // flag.
                m_attackFrag = false;

                m_attackCount++;
            }

        }
        else if (TargetDistance < 4.5f)
        {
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

}
