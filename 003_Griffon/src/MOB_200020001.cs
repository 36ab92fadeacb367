/*
 * A melee AI whose only attack is the SLOT_01 skill, used up close and, after HP falls to half,
 * also at mid range. Each attack sets a wait flag that the next EnemyAttack turns into a pause:
 * 2.0 to 2.5 s before half HP and 1.5 to 2.0 s after, so the second phase attacks more often. Hate
 * is raised by OnDamage and by the guard-object update set in Start. A blow-off is followed by a
 * SLOT_01 counter from OnActiveActionEnd.
 */
using UnityEngine;

public class MOB_200020001 : AIBase
{
    /// <summary>
    /// Becomes true on the first hit that leaves HP at 50% or less and is never reset; it is not
    /// saved to a private parameter.
    /// </summary>
    bool m_hp50Down = false;
    bool m_waitRequest = false;
    bool m_waitRequest2 = false;
    bool m_setFrag = false;
    bool m_attacked = false;
    // コンストラクタ
    public MOB_200020001()
    {
    }
    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForGuardObject(1.5f, 10);
    }
    protected override void OnActiveActionEnd()
    {
        // Counters once when the blow-off wait set by OnBlowOffStart finishes.
        if (m_setFrag)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
            m_setFrag = false;
            return;
        }
        base.OnActiveActionEnd();
    }
    protected override void EnemyAttack()
    {
        // Pending waits are served before any new attack, so attacks and pauses alternate.
        if (m_waitRequest)
        {
            float waitTime = 2.0f;
            if (m_attacked)
                waitTime += 1.0f;
            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.5f));
            m_waitRequest = false;
            m_attacked = false;
            return;
        }

        if (m_waitRequest2)
        {
            float waitTime = 1.5f;
            if (m_attacked)
                waitTime += 0.2f;
            ActivateWaitAI(Random.Range(waitTime, waitTime + 0.5f));
            m_waitRequest2 = false;
            m_attacked = false;
            return;
        }

        if (m_hp50Down == false)
        {
            // Before half HP the mob attacks only inside 3.5 units and keeps range otherwise.
            if (TargetDistance < 3.5f)
            {
                if (Random.Range(0, 100) <= 70)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_waitRequest = true;
                }
                else
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    m_waitRequest = true;
                }
            }
            else
            {
                ActivateKeepRangeAI(3.0f, 1.0f, false, Random.Range(3.0f, 4.0f));
            }
            return;
        }

        if (TargetDistance < 3.5f)
        {
            if (Random.Range(0, 100) <= 70)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_waitRequest2 = true;
            }
            else
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
                m_waitRequest2 = true;
            }
        }
        else if (TargetDistance < 5.0f)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
            m_waitRequest2 = true;
        }
        else
        {
            ActivateKeepRangeAI(3.0f, 1.0f, false, Random.Range(3.0f, 4.0f));
        }
    }
    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }
    protected override void OnBlowOffStart()
    {
        SetActiveAction(new AIWaitStateEnd(Griffon.ObjectState.OBJECT_STATE.BLOWOFF));
        m_setFrag = true;
    }
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate is a tenth of the damage using integer division, so hits under 10 add none.
        AddHate(attackerUID, (int)damage/10);
        if (GetHpRateForAddDamage(damage) <= 50)
            m_hp50Down = true;
    }
}
