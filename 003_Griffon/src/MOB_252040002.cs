/*
 * Opens with an m_WaitTime wait. In state 0 it waits 1 at a time until the target is within 10,
 * then casts slot 1 and saves state 1 to private param 1. In state 1, each in-range call casts one
 * of slots 1 to 5 at equal odds. Every cast is followed by another m_WaitTime wait on the next
 * call. Subclasses only change m_WaitTime, to 5, 8, 12 or 4.
 */
using UnityEngine;

public class MOB_252040002 : AIBase
{
    private const int ActStateIndex = 1; // プライベートパラメータの機能割り当て
    private int m_ActState;
    protected float m_WaitTime;

    private bool m_waitRequest = true;

    /// <summary>
    /// 3 is the default wait; each subclass constructor runs after this one and overwrites it.
    /// </summary>
    public MOB_252040002()
    {
        m_WaitTime = 3f;
    }

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 1);

        m_ActState = GetPrivateParam(ActStateIndex);
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(m_WaitTime);
            m_waitRequest = false;
            return;
        }
        // With int bounds, Random.Range excludes 100, so result is 0 to 99. Each 20-wide band
        // below picks one slot at 20%; for example, 45 falls in 40 to 59 and casts slot 3.
        int result = Random.Range(0, 100);
        switch (m_ActState)
        {
            case 0:
                if (TargetDistance < 10f)
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                    SetActState(1);
                    m_waitRequest = true;
                }
                else
                {
                    ActivateWaitAI(1f);
                }
                break;
            case 1:
                // In state 1, a target at 10 or farther leaves the call without any action
                // started.
                if (TargetDistance < 10f)
                {
                    if (result < 20)
                    {
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                        m_waitRequest = true;
                    }
                    else if (result < 40)
                    {
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                    }
                    else if (result < 60)
                    {
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_03);
                        m_waitRequest = true;
                    }
                    else if (result < 80)
                    {
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_04);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateSkillAttackAsIsAI(AISKILL.SLOT_05);
                        m_waitRequest = true;
                    }
                }
                break;
        }
    }

    private void SetActState(int state)
    {
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    protected override void EnemyStandby()
    {
        // 何もしないように
        ActivateWaitAI(Random.Range(0.8f, 1f));
    }
}

public class MOB_252040003 : MOB_252040002
{
    public MOB_252040003()
    {
        m_WaitTime = 5f;
    }
}

public class MOB_252040004 : MOB_252040002
{
    public MOB_252040004()
    {
        m_WaitTime = 8f;
    }
}

public class MOB_252040005 : MOB_252040002
{
    public MOB_252040005()
    {
        m_WaitTime = 12f;
    }
}

public class MOB_252040006 : MOB_252040002
{
    public MOB_252040006()
    {
        m_WaitTime = 4f;
    }
}
