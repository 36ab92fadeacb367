/*
 * Waits 0.5 at a time until the target is within 10 and casts slot 1 once. It then stays in state
 * 1, saved in private param 1, waiting 1 per call with nothing to leave that state. EnemyStandby
 * is a plain 1-second wait.
 */
using UnityEngine;

public class MOB_252040001 : AIBase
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
                if (TargetDistance < 10f)
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    SetActState(1);
                }
                else
                {
                    ActivateWaitAI(0.5f);
                }
                break;
            case 1:
                ActivateWaitAI(1f);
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
