/*
 * Casts slots 1 to 3 in a random order, waiting after each cast. The step in private param 1 moves
 * by 50/50 choices, and the next EnemyAttack after a cast waits m_BaseTime. m_ActState in private
 * param 0 must be 0 for anything to happen. Damage adds a flat 1 hate, and subclasses set the wait
 * to 8, 10 or 5.
 */
using UnityEngine;

public class MOB_252050003 : AIBase
{
    private const int ActStateIndex = 0; // プライベートパラメータの機能割り当て
    private const int ActStateIndex2 = 1; // プライベートパラメータの機能割り当て
    private bool m_waitRequest;
    private int m_ActState;
    private int m_AttackState;
    protected float m_WaitTime1;
    private float m_BaseTime;

    public MOB_252050003()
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
                // With the default 6, every cast is followed by a 6 wait on the next call.
                m_BaseTime = m_WaitTime1;
                break;
        }
    }

    public void SkillAttack()
    {
        switch (m_AttackState)
        {
            // Step 0 casts nothing and starts no action; it only chooses step 1 or 3 for the next
            // call, and no later step returns to 0.
            case 0:
                if (Probability(50))
                {
                    SetAttackState(1);
                }
                else
                {
                    SetAttackState(3);
                }
                break;
            // After slot 1 comes slot 2 or 3, after slot 2 comes slot 1 or 3, and after slot 3
            // comes slot 1 or 2. So the same slot never fires twice in a row.
            case 1:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                if (Probability(50))
                {
                    SetAttackState(2);
                }
                else
                {
                    SetAttackState(3);
                }
                m_waitRequest = true;
                break;
            case 2:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                if (Probability(50))
                {
                    SetAttackState(1);
                }
                else
                {
                    SetAttackState(3);
                }
                m_waitRequest = true;
                break;
            case 3:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_03);
                if (Probability(50))
                {
                    SetAttackState(1);
                }
                else
                {
                    SetAttackState(2);
                }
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

public class MOB_252050004 : MOB_252050003
{
    public MOB_252050004()
    {
        m_WaitTime1 = 8f;
    }
}

public class MOB_252050005 : MOB_252050003
{
    public MOB_252050005()
    {
        m_WaitTime1 = 10f;
    }
}

public class MOB_252050006 : MOB_252050003
{
    public MOB_252050006()
    {
        m_WaitTime1 = 5f;
    }
}
