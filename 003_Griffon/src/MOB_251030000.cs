/*
 * Runs an attack cycle stored in private param 0. In state 0 it approaches until within 6, in
 * state 1 it counts down m_actCount one-second waits and then fires slot 1, and in state 2 it
 * idles 2.2 to 3.4 before returning to state 0. m_Cannon is true from the moment it stops in range
 * until that cooldown ends. A death in that window reports to the leader.
 */
using UnityEngine;

public class MOB_251030000 : AIBase
{
    private const int ActStateIndex = 0; // プライベートパラメータの機能割り当て
    private int m_actionState;
    private bool m_Cannon = false;

    // 攻撃のプチ硬直
    private int m_actCount = 10;

    // Use this for initialization
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 5);

        m_actionState = GetPrivateParam(ActStateIndex);
    }

    protected override void OnActiveActionEnd()
    {
        EnemyAttack();
    }

    protected override void EnemyAttack()
    {
        switch (m_actionState)
        {
            // 現在ターレットは接近してから攻撃開始設定
            case 0:
                // Within 6 it pauses briefly, arms m_Cannon and starts the warning countdown.
                if (TargetDistance < 6f)
                {
                    SwitchMoveMode(MOVEMODE.FLY);
                    ActivateWaitAI(Random.Range(0.2f, 0.4f));
                    m_Cannon = true;
                    SetActState(1);
                }
                else
                {
                    //　接近時の通常移動
                    ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
                }
                break;
            // 攻撃前の硬直(プレイヤーに攻撃する前の予告)
            case 1:
                if (m_actCount > 0)
                {
                    ActivateWaitAI(1f);
                    m_actCount--;
                }
                else
                {
                    ActivateSkillAttackAI(AISKILL.SLOT_01);
                    SetActState(2);
                    m_actCount = 10;
                }
                break;
            // 攻撃の硬直は短くし接近した時のみ連続攻撃にする
            case 2:
                // The cooldown clears m_Cannon, so a death from here until the next arming is not
                // reported.
                SwitchMoveMode(MOVEMODE.IDLE);
                ActivateWaitAI(Random.Range(2.2f, 3.4f));
                SetActState(0);
                m_Cannon = false;
                break;
        }
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // ヘイトを累積させる
        AddHate(attackerUID, (int)damage);
    }

    public override void OnDead()
    {
        if (m_Cannon)
        {
            ReportLeader(0);
        }
    }

    private void SetActState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex, m_actionState);
    }
}
