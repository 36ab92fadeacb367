/*
 * Waits 3 first, then alternates between casting slot 1 at a target within 15 and another 3 wait.
 * Out of range the call starts nothing and leaves m_waitRequest false.
 */
using UnityEngine;

public class MOB_252040000 : AIBase
{
    private bool m_waitRequest = true;

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 5);
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(3f);
            m_waitRequest = false;
            return;
        }

        if (TargetDistance < 15f)
        {
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
            m_waitRequest = true;
        }

    }
    protected override void EnemyStandby()
    {
        // 何もしないように
        ActivateWaitAI(Random.Range(0.8f, 1f));
    }
}
