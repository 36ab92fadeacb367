/*
 * Alternates between casting skill slot 1 and waiting 2.5. m_waitRequest starts false, so the
 * first EnemyAttack attacks, and each attack makes the next call a wait. Damage is ignored.
 */
using UnityEngine;

public class MOB_252010000 : AIBase
{
    private bool m_waitRequest;

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 5);
    }

    protected override void OnActiveActionEnd()
    {
        EnemyAttack();
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(2.5f);
            m_waitRequest = false;
            return;
        }

        ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
        m_waitRequest = true;
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
    }
}
