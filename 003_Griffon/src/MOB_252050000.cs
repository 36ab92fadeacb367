/*
 * Cycles skills 1, 2 and 3 in order with a wait between casts. Each cast sets m_waitRequest, and
 * the next EnemyAttack waits m_BaseTime instead of attacking. The rotation step is stored in
 * private param 1, so it resumes after a reload, and m_ActState in param 0 must be 0 for any
 * attack. Damage adds a flat 1 hate. Subclasses set the wait to 8 or 10.
 */
using UnityEngine;

public class MOB_252050000 : AIBase
{
    private const int ActStateIndex = 0; // プライベートパラメータの機能割り当て
    private const int ActStateIndex2 = 1; // プライベートパラメータの機能割り当て
    private bool m_waitRequest;
    private int m_ActState;
    private int m_AttackState;
    protected float m_WaitTime1;
    /// <summary>
    /// m_waitRequest starts false, so the first call attacks before this is ever set.
    /// </summary>
    private float m_BaseTime;

    public MOB_252050000()
    {
        m_WaitTime1 = 6f;
    }

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 1);

        m_ActState = GetPrivateParam(ActStateIndex);
        m_AttackState = GetPrivateParam(ActStateIndex2);
    }

    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(m_BaseTime);
            m_waitRequest = false;
            return;
        }

        switch (m_ActState)
        {
            case 0:
                SkillAttack();
                // This runs after SkillAttack has requested the wait, so the next call waits
                // m_WaitTime1; with the default that is 6.
                m_BaseTime = m_WaitTime1;
                break;
        }
    }

    public void SkillAttack()
    {
        switch (m_AttackState)
        {
            case 0:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                SetAttackState(1);
                m_waitRequest = true;
                break;
            case 1:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                SetAttackState(2);
                m_waitRequest = true;
                break;
            case 2:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_03);
                SetAttackState(0);
                m_waitRequest = true;
                break;
        }
    }
    protected override void EnemyStandby()
    {
        // 何もしないように
        ActivateWaitAI(Random.Range(0.5f, 1f));
    }

    private void SetActState(int state)
    {
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    private void SetAttackState(int state)
    {
        m_AttackState = state;
        SetPrivateParam(ActStateIndex2, m_AttackState);
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // ヘイトを累積させる
        AddHate(attackerUID, 1);
    }
}

public class MOB_252050001 : MOB_252050000
{
    public MOB_252050001()
    {
        m_WaitTime1 = 8f;
    }
}

public class MOB_252050002 : MOB_252050000
{
    public MOB_252050002()
    {
        m_WaitTime1 = 10f;
    }
}
