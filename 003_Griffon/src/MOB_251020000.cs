/*
 * Runs a follower whose state in private param 0 goes from 0 to 1 to 2. In state 0 it runs a
 * per-tick action and waits. Leader order 0 moves it to state 1, and the next EnemyAttack casts
 * one skill and parks it in state 2, where it only waits. EnemyAttackImpl holds the shared logic,
 * so the subclass changes only the wait time, the skill slot and the per-tick action. Damage is
 * ignored.
 */
using UnityEngine;

public class MOB_251020000 : AIBase
{
    private const int ActStateIndex = 0;

    private bool m_waitRequest;

    private int m_actState;

    /// <summary>
    /// Result of SetLeaderOrder; the subclass switches to FLY before each action only when this is
    /// true.
    /// </summary>
    protected bool m_parentFrag;

    // Use this for initialization
    public override void Start()
    {
        base.Start();
        m_parentFrag = SetLeaderOrder("MOB_208330000"
             , OnChildActiveAction);

        ChoiceTargetFunction = IsHatePeak;
        SetCantHateTarget(true);

        m_actState = GetPrivateParam(ActStateIndex);
    }

    protected override void OnActiveActionEnd()
    {
        OnActiveActionEndImpl();
    }

    protected void OnActiveActionEndImpl()
    {
        EnemyAttack();
    }

    protected override void OnChildActiveAction(int no)
    {
        if (no == 0)
        {
            SetActState(1);
        }
        else
        {
            // Any order number other than 0 only starts a 0.5 to 1 wait.
            ActivateWaitAI(Random.Range(0.5f, 1f));
        }
    }

    protected override void EnemyAttack()
    {
        EnemyAttackImpl(Random.Range(0.5f, 0.6f), AISKILL.SLOT_01, OperationNothing);
    }

    protected static void OperationNothing()
    {
        // 何もしない関数
    }

    /// <summary>
    /// In state 0, action runs before the wait, which lets a subclass add a mode switch to every
    /// tick.
    /// </summary>
    protected void EnemyAttackImpl(float waitTime, AISKILL aiSkill, System.Action action)
    {
        if (m_waitRequest)
        {
            // AIの動作がない時やスキルが発動しない時などの処理
            ActivateWaitAI(Random.Range(0.2f, 0.4f));
            m_waitRequest = false;
            return;
        }

        switch (m_actState)
        {
            case 0:
                // プレイヤー追跡
                action.Invoke();
                ActivateWaitAI(waitTime);
                break;
            case 1:		//ストーカー死亡モード
                // †(死亡時弾発射/特殊スキル)
                ActivateSkillAttackAsIsAI(aiSkill);
                // The skill fires once, and state 2 keeps it from being cast again.
                SetActState(2);
                break;
            case 2:
                // それ以外の動作禁止
                ActivateWaitAI(Random.Range(0.8f, 1f));
                break;
        }
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
    }

    private void SetActState(int state)
    {
        m_actState = state;
        SetPrivateParam(ActStateIndex, m_actState);
    }
}

public class MOB_251020001 : MOB_251020000
{
    protected override void OnActiveActionEnd()
    {
        // 飛んでいる間当たり判定をなくす
        if (m_parentFrag)
        {
            SwitchMoveMode(MOVEMODE.FLY);
        }
        OnActiveActionEndImpl();
    }

    protected override void EnemyAttack()
    {
        // Switches to FLY on every state-0 tick, waits a fixed 0.2 and uses slot 2 for the single
        // cast.
        EnemyAttackImpl(0.2f, AISKILL.SLOT_02, () => { SwitchMoveMode(MOVEMODE.FLY); });
     }
}
