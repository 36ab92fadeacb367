/*
 * Casts slot 1 at a target within 15 and then waits m_WaitTime1 before the next try; out of range
 * the call starts no action. Subclasses only set m_WaitTime1 (5, 8 or 12) in their constructors.
 */
using UnityEngine;

public class MOB_252030000 : AIBase
{
    private bool m_waitRequest = true;
    /// <summary>
    /// Defaults to 0 here. Because m_waitRequest starts true, the first call already waits this
    /// long.
    /// </summary>
    protected float m_WaitTime1;

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 1);
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(m_WaitTime1);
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


public class MOB_252030001 : MOB_252030000
{
    public MOB_252030001()
    {
        m_WaitTime1 = 5f;
    }
}

public class MOB_252030002 : MOB_252030000
{
    public MOB_252030002()
    {
        m_WaitTime1 = 8f;
    }
}

public class MOB_252030003 : MOB_252030000
{
    public MOB_252030003()
    {
        m_WaitTime1 = 12f;
    }
}
