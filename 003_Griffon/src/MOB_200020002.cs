/*
 * A three-stage attack cycle kept in m_actioncount and saved to private parameter 0: normal
 * attacks, then a pose, then one strong attack, then back to normal. EnemyAttack runs one step per
 * call. In stage 0 each attack sets m_waitRequest so the following call only waits, and
 * m_AttackCount decides when to move on to the pose. The pose stage rotates through three pose
 * skills using m_actionpose, which is held only in the field.
 */
using UnityEngine;

public class MOB_200020002 : AIBase
{
    private const int ActStateIndex = 0;
    /// <summary>
    /// Stage: 0 normal, 1 pose, 2 strong; restored in Start.
    /// </summary>
    private int m_actioncount = 0;
    private int m_AttackCount = 0;
    private int m_actionpose = 0;
    bool m_waitRequest = false;
    // コンストラクタ
    public MOB_200020002()
    {
    }
    // 開始時処理
    public override void Start()
    {
        base.Start();
        ChoiceTargetFunction = IsHatePeak;
        // ターゲットが距離苦難にいなければヘイトを上げ続ける
        AddUpdateHateForRange(1f, 1);
        m_actioncount = GetPrivateParam(ActStateIndex);
    }
    protected override void EnemyAttack()
    {
        switch (m_actioncount)
        {
            case 0: // 通常攻撃
                if (m_waitRequest)
                {
                    ActivateWaitAI(Random.Range(2.0f, 2.5f));
                    m_waitRequest = false;
                    break;
                }

                // Outside 4.5 units the mob approaches and neither attacks nor counts.
                if (TargetDistance < 4.5f)
                {
                    // The stage switch happens before this call's attack, which still runs.
                    // Attacks at counts 0, 1 and 2 raise the count to 3, and the fourth in-range
                    // call moves on to the pose. That call leaves the count at 1, so later cycles
                    // switch one attack sooner.
                    if (m_AttackCount > 2)
                    {
                        SetActionState(1); // 強攻撃アクション
                        m_AttackCount = 0;
                    }

                    // Probability(60) chooses SLOT_01, otherwise SLOT_02; both set the wait and
                    // the count.
                    if (Probability(60))
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_01);
                        m_waitRequest = true;
                        m_AttackCount++;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_02);
                        m_waitRequest = true;
                        m_AttackCount++;
                    }
                }
                else
                {
                    ActivateApproachAI(3.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                }

                break;
            case 1: // きめぽーず
                switch (m_actionpose)
                {
                    // Each pose call moves to stage 2 at once, so one pose plays between the
                    // normal and strong stages.
                    case 0:
                        ActivateSkillAttackAI(AISKILL.SLOT_05);
                        SetActionState(2);
                        m_actionpose++;
                        break;
                    case 1:
                        ActivateSkillAttackAI(AISKILL.SLOT_06);
                        SetActionState(2);
                        m_actionpose++;
                        break;
                    case 2:
                        ActivateSkillAttackAI(AISKILL.SLOT_07);
                        SetActionState(2);
                        m_actionpose = 0;
                        break;
                }
                break;
            case 2: // 強攻撃
                // Strong stage: within 3.5 it always uses SLOT_03, and within 7.5 it uses SLOT_04
                // when Probability(65) succeeds, else SLOT_03. Either attack returns to stage 0
                // with a wait queued; farther targets are approached and the stage stays 2.
                if (TargetDistance < 3.5f)
                {
                    if (Probability(65))
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        m_waitRequest = true;
                    }
                    SetActionState(0);
                }
                else if (TargetDistance < 7.5f)
                {
                    if (Probability(65))
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_04);
                        m_waitRequest = true;
                    }
                    else
                    {
                        ActivateSkillAttackAI(AISKILL.SLOT_03);
                        m_waitRequest = true;
                    }
                    SetActionState(0);
                }
                else
                {
                    ActivateApproachAI(3.0f, UnityEngine.Random.Range(0.5f, 0.6f));
                }

                break;
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }
    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // Integer division means damage below 10 adds no hate.
        AddHate(attackerUID, (int)damage / 10);
    }
    private void SetActionState(int state)
    {
        m_actioncount = state;
        SetPrivateParam(ActStateIndex, m_actioncount);
    }
}
