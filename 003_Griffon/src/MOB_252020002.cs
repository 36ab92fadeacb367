/*
 * Loops between two phases stored in private params 1 (state) and 2 (counter). State 0 casts slot
 * 1 six times and then slot 3. State 1 waits six 1-second ticks and then casts slot 2. Each switch
 * resets the counter. It attacks without checking distance, and EnemyStandby is a plain 1-second
 * wait.
 */
using UnityEngine;

public class MOB_252020002 : AIBase
{
    private const int ActStateIndex = 1; // プライベートパラメータの機能割り当て
    private const int ActCountIndex = 2; // プライベートパラメータの機能割り当て
    private int m_ActState;
    private int m_ActionCount;

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 1);

        m_ActState = GetPrivateParam(ActStateIndex);
        m_ActionCount = GetPrivateParam(ActCountIndex);
    }

    protected override void EnemyAttack()
    {
        switch (m_ActState)
        {
            case 0:
                if (m_ActionCount < 6)
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                    // The += already updates the field, and SetActCount stores that value in
                    // private param 2. Counts 0 to 5 give six slot 1 casts, and the seventh call
                    // casts slot 3.
                    SetActCount(m_ActionCount += 1);
                }
                else
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_03);
                    SetActState(1);
                    SetActCount(0);
                }
                break;
            case 1:
                if (m_ActionCount < 6)
                {
                    ActivateWaitAI(1f);
                    // Same count as state 0: six waits, then slot 2 on the seventh call.
                    SetActCount(m_ActionCount += 1);
                }
                else
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                    SetActState(0);
                    SetActCount(0);
                }
                break;
        }
    }

    private void SetActState(int state)
    {
        m_ActState = state;
        SetPrivateParam(ActStateIndex, m_ActState);
    }

    private void SetActCount(int count)
    {
        m_ActionCount = count;
        SetPrivateParam(ActCountIndex, m_ActionCount);
    }

    protected override void EnemyStandby()
    {
        // 何もしないように
        ActivateWaitAI(1f);
    }
}
