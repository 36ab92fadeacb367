/*
 * A pose-only AI: EnemyAttack plays SLOT_05, SLOT_06 and SLOT_07 in turn, with a fixed 2 second
 * wait before each. This works because m_waitRequest starts true and every pose sets it again. The
 * step is written to private parameter 0 on each change.
 */
using UnityEngine;

public class MOB_200020004 : AIBase
{
    private const int ActStateIndex = 0;
    private int m_actState = 0;			// 現在の行動ステート
    /// <summary>
    /// Starting true makes the very first attack call a 2 s wait.
    /// </summary>
    bool m_waitRequest = true;
    // コンストラクタ
    public MOB_200020004()
    {
    }
    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 5);
    }
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(2.0f);
            m_waitRequest = false;
            return;
        }

        switch (m_actState)
        {
            case 0:
                ActivateSkillAttackAI(AISKILL.SLOT_05);
                SetActState(1);
                m_waitRequest = true;
                break;
            case 1:
                ActivateSkillAttackAI(AISKILL.SLOT_06);
                SetActState(2);
                m_waitRequest = true;
                break;
            case 2:
                ActivateSkillAttackAI(AISKILL.SLOT_07);
                SetActState(0);
                m_waitRequest = true;
                break;
            default:
                break;
        }
    }
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Hate equals the full damage of each hit.
        AddHate(attackerUID, (int)damage);
    }
    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }
}
