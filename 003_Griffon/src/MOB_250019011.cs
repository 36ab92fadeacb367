/*
 * Flies toward its target until a leader order 0 arms it. That order sets the action state and the
 * time-over flag to 1. EnemyAttack then casts slot 2, sets destructFrag and hides its
 * DamageCollision child, and the next OnActiveActionEnd calls OnBombing once. The three values are
 * kept as sbyte sub-slots 0, 1 and 2 under private param ActionStateIndex. On death it reports to
 * the leader only while the time-over flag is still 0.
 */
using UnityEngine;

public class MOB_250019011 : AIBase
{
    private const int ActionStateIndex = 0; // プライベートパラメータの機能割り当て
    private const int TimeFlagIndex = 1; // プライベートパラメータの機能割り当て
    private const int TreeDamageCountIndex = 2; // プライベートパラメータの機能割り当て

    /// <summary>
    /// Once SetBombing sets this, OnActiveActionEnd stops calling EnemyAttack and only handles the
    /// blast.
    /// </summary>
    private bool destructFrag = false;

    private int m_actionState;

    private int m_treeDamageCount;

    /// <summary>
    /// Keeps OnBombing to a single call even if OnActiveActionEnd runs again.
    /// </summary>
    private bool isBombingDone = false;

    // 時間経過による死亡フラグ
    private int m_timeoverFlag;

    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.5f, 5);

        // SByte型の初期化
        m_actionState = GetPrivateParamForSByte(ActionStateIndex, 0);
        // All three reads pass ActionStateIndex first and 0, 1, 2 as the sub-slot. The setters
        // below write back with the same pairs.
        m_timeoverFlag = GetPrivateParamForSByte(ActionStateIndex, 1);
        m_treeDamageCount = GetPrivateParamForSByte(ActionStateIndex, 2);
        // Registers the same callback under each of the three leader names.
        SetLeaderOrder("MOB_250010011", OnChildActiveAction);
        SetLeaderOrder("MOB_250010012", OnChildActiveAction);
        SetLeaderOrder("MOB_250010013", OnChildActiveAction);
        
    }

	protected override void OnChildActiveAction(int no)
	{
	    // Only order 0 arms self-destruct. Setting the time-over flag to 1 also silences the
	    // report in OnDead.
	    if (no == 0)
	    {
            SetActionState(1);
            SetTimeoverState(1);
	    }
	}

    protected override void OnActiveActionEnd()
    {
        if (destructFrag)
        {
            if (!isBombingDone)
            {
                OnBombing(battleData.ObjectID);
                isBombingDone = true;
            }
        }
        else
        {
            EnemyAttack();
            SwitchMoveMode(MOVEMODE.FLY);
        }
    }

    protected override void EnemyAttack()
    {
        switch (m_actionState)
        {
            case 0:
                // プレイヤー追跡
                // 空中を通常移動
                SwitchMoveMode(MOVEMODE.FLY);
                ActivateWaitAI(Random.Range(0.8f, 1f));
                break;
            case 1:		//ストーカー死亡モード
                // 爆発してプレイヤーを攻撃
                SetBombing();
                break;
        }
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // ヘイトを累積させる
        AddHate(attackerUID, (int)damage);

        // 連続ダメージを受けた時多段攻撃に移行
        SetTreeDamageCount(m_treeDamageCount + 1);

        // The counter goes 1, 2, 3, 4 over successive hits. On the 4th hit it casts slot 2 and
        // drops back to 0, which keeps the sbyte small.
        if (m_treeDamageCount > 3)
        {
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
            // 多段攻撃を受けたカウントリセット
            SetTreeDamageCount(0);
        }
    }

    public override void OnDead()
    {
        // A unit armed by the leader has flag 1 and dies silently; a unit that dies before the
        // order reports 0.
        if (m_timeoverFlag == 0)
        {
            ReportLeader(0);
        }
    }

    private void SetBombing()
    {
        // 自爆スキル
        ActivateSkillAttackAI(AISKILL.SLOT_02);
        // 判定の消去
        destructFrag = true;

        // Deactivates a child named DamageCollision if one exists; if it is missing, nothing is
        // done.
        Transform tf = transform.Find("DamageCollision");
        if (tf != null)
        {
            tf.gameObject.SetActive(false);
        }
    }

    private void SetActionState(int state)
    {
        m_actionState = state;
        SetPrivateParamForSByte(ActionStateIndex, 0, (sbyte)m_actionState);
    }

    private void SetTimeoverState(int state)
    {
        m_timeoverFlag = state;
        SetPrivateParamForSByte(ActionStateIndex, 1, (sbyte)m_timeoverFlag);
    }

    private void SetTreeDamageCount(int count)
    {
        m_treeDamageCount = count;
        SetPrivateParamForSByte(ActionStateIndex, 2, (sbyte)m_treeDamageCount);
    }
}
