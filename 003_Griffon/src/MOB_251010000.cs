/*
 * Runs a two-phase enemy stored in private params 0 (m_actState) and 1 (m_actionState). In phase
 * 0, BomAttack puts a short wait before steps that need one. It dashes toward the target until
 * within 4, runs a scripted sway of ±1.3 moves along z with a pause, then casts slot 7 and
 * switches to phase 1. In phase 1, EnemyAttack melees with slot 1 under 2 and approaches
 * otherwise. The first phase-1 call clears m_bomMode, so OnDead reports to the leader only if the
 * unit dies still in phase 0.
 */
using UnityEngine;

public class MOB_251010000 : AIBase
{
    private const int ActStateIndex = 0;
    private const int ActStateIndex2 = 1;
    private int m_actState;

    private int m_actionState;
    private int m_moveState;

    /// <summary>
    /// When true, the next call in either phase only waits and clears it. It starts true, so the
    /// very first call is a wait.
    /// </summary>
    private bool m_waitRequest = true;

    /// <summary>
    /// Stays true until phase 1 first runs; OnDead reads it.
    /// </summary>
    private bool m_bomMode = true;

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(1f, 5);

        m_actState = GetPrivateParam(ActStateIndex);
        m_actionState = GetPrivateParam(ActStateIndex2);
    }

    protected override void OnActiveActionEnd()
    {
        switch (m_actState)
        {
            case 0:
                // 敵出現待機中

                // 空中を通常移動
                SwitchMoveMode(MOVEMODE.FLY);
                // 追跡用の通常移動モード
                SwitchMoveMode(MOVEMODE.DASH);
                BomAttack();
                break;
            // m_bomMode is cleared after EnemyAttack on every phase-1 call.
            case 1:
                // 追跡状態の時

                // 通常移動のみ
                SwitchMoveMode(MOVEMODE.IDLE);
                // 追跡用の通常移動モード
                SwitchMoveMode(MOVEMODE.MOVE);
                EnemyAttack();
                // ボム攻撃をしないモードに遷移させる
                m_bomMode = false;
                break;
        }
    }

    public void BomAttack()
    {
        SetSpecialDead(true);

        if (m_waitRequest)
        {
            // AIの動作がない時やスキルが発動しない時などの処理
            SwitchMoveMode(MOVEMODE.FLY);
            ActivateWaitAI(Random.Range(0.8f, 1.2f));
            m_waitRequest = false;
            return;
        }

        switch (m_actionState)
        {
            // Inside 4 it pauses and moves to the sway; farther out it dashes toward the target
            // each call.
            case 0:
                if (TargetDistance < 4f)
                {
                    // プレイヤーとの距離がある程度あれば追跡を始めない
                    SwitchMoveMode(MOVEMODE.FLY);
                    ActivateWaitAI(Random.Range(1f, 1.5f));
                    SetActionState(1);
                }
                else
                {
                    // 攻撃を継続する場合は先にモードを切り替えること
                    SwitchMoveMode(MOVEMODE.DASH);
                    ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
                }
                break;
            case 1:
                // m_moveState is held only in memory, while m_actionState is saved to private
                // param 1.
                switch (m_moveState)
                {
                    case 0:
                        // Trace: steps 0, 1, 3 and 4 each move 1.3 along z from the current
                        // position and request a wait, and step 2 is a pause. The whole sway takes
                        // nine calls counting the four waits.
                        ActivateMoveAI(new Vector3(0, 0, -1.3f), GetMyPosition(), 1.5f);
                        m_moveState = 1;
                        m_waitRequest = true;
                        break;
                    case 1:
                        ActivateMoveAI(new Vector3(0, 0, 1.3f), GetMyPosition(), 1.5f);
                        m_moveState = 2;
                        m_waitRequest = true;
                        break;
                    case 2:
                        SwitchMoveMode(MOVEMODE.FLY);
                        ActivateWaitAI(Random.Range(1f, 1.5f));
                        m_moveState = 3;

                        break;
                    case 3:
                        ActivateMoveAI(new Vector3(0, 0, -1.3f), GetMyPosition(), 1.5f);
                        m_moveState = 4;
                        m_waitRequest = true;
                        break;
                    case 4:
                        ActivateMoveAI(new Vector3(0, 0, 1.3f), GetMyPosition(), 1.5f);
                        m_waitRequest = true;
                        // Ends the sway: the next call after the wait casts slot 7, and
                        // m_moveState is reset for any later sway.
                        SetActionState(2);
                        m_moveState = 0;
                        break;
                }
                break;
            case 2:
                // Switching to phase 1 also resets the action state to 0, so phase 0 would restart
                // from the approach.
                ActivateSkillAttackAI(AISKILL.SLOT_07);
                SetActState(1);
                SetActionState(0);
                break;
        }
    }

    protected override void EnemyAttack()
    {
        SetSpecialDead(false);

        if (m_waitRequest)
        {
            SwitchMoveMode(MOVEMODE.IDLE);
            ActivateWaitAI(Random.Range(0.2f, 0.4f));
            m_waitRequest = false;
            return;
        }

        // Under 2 it attacks with slot 1 and requests a 0.2 to 0.4 idle next call. From 2 to 6 it
        // approaches, and from 6 up it also switches to MOVE first.
        if (TargetDistance < 2f)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
            m_waitRequest = true;
        }
        else if (TargetDistance < 6f)
        {
            ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
        }
        else
        {
            // 青タマ移動中に透明になるので通常移動を追加
            SwitchMoveMode(MOVEMODE.MOVE);
            ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
        }
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // ヘイトを累積させる
        AddHate(attackerUID, (int)damage);
    }

    public override void OnDead()
    {
        // True only if this instance never reached phase 1.
        if (m_bomMode)
        {
            ReportLeader(0);
        }
    }

    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }

    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParam(ActStateIndex2, m_actionState);
    }
}
