/*
 * Waits 0.5 at a time until the target is within 10, then casts slot 1 and saves state 1 in
 * private param 1. From then on it casts slot 1 on every call, also after a reload. EnemyStandby
 * is replaced by a plain 1-second wait.
 */
using UnityEngine;

public class MOB_252020000 : AIBase
{
    private const int ActStateIndex = 1; // プライベートパラメータの機能割り当て
    private int m_ActState;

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
                // Only this first check uses distance; state 1 attacks at any range.
                if (TargetDistance < 10f)
                {
                    ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
                    SetActState(1);
                }
                else
                {
                    ActivateWaitAI(0.5f);
                }
                break;
            case 1:
                ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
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
