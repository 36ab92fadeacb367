/*
 * Waits 0.5 at a time until the target is within 10, then keeps casting slot 1, ends with one slot
 * 2 cast and parks in state 2. The state is kept in private param 1, but the cast counter exists
 * only in the field. EnemyStandby is a plain 1-second wait.
 */
using UnityEngine;

public class MOB_252020001 : AIBase
{
    private const int ActStateIndex = 1; // プライベートパラメータの機能割り当て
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
    }

    protected override void EnemyAttack()
    {
        switch (m_ActState)
        {
            case 0:
                if (TargetDistance < 10f)
                {
                    // This first cast is not counted, so slot 1 fires 21 times in all before slot
                    // 2.
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                    SetActState(1);
                }
                else
                {
                    ActivateWaitAI(0.5f);
                }
                break;
            case 1:
                // m_ActionCount is increased on each slot 1 attack, so after 20 this branch
                // picks slot 2.
                if (m_ActionCount < 20)
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                    m_ActionCount++;
                }
                else
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                    SetActState(2);
                }
                break;
            case 2:
                // No branch leaves state 2, so the unit only waits 0.5 per call from here on.
                ActivateWaitAI(0.5f);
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
        ActivateWaitAI(1f);
    }
}
