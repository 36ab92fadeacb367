/*
 * Runs a minion that registers MOB_333333332, 333 and 334 as leaders and self-destructs once any
 * of them orders 0. Its action state, time-over flag and hit count are saved as sbyte private
 * params and restored in Start. In state 0 it flies and waits; in state 1 EnemyAttack calls
 * SetBombing, and the following OnActiveActionEnd calls OnBombing once. Every fourth hit fires
 * SLOT_02, and on death it reports 0 to its leader only if the time-over flag is 0.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class MOB_333333339 : AIBase
{
	bool destructFrag = false;
	private int m_actionState;
    private int m_treeDamageCount;
    private bool isBombingDone = false;
    private int m_timeoverFlag;

    #region Constructors

    public MOB_333333339()
    {
    }

    #endregion	

    private const int ActionStateIndex = 0;
    private const int TimeFlagIndex = 1;
    private const int TreeDamageCountIndex = 2;
	public override void Start()
    {
        base.Start();
		
        //近い順にターゲットを変える
        ChoiceTargetFunction = IsHatePeak;

        // Mobの1m以内にPlayerがいる場合、自身のヘイトを上げる処理の登録
        AddUpdateHateForRange(0.5f, 5);

		this.m_actionState = GetPrivateParamForSByte(0,ActionStateIndex);
        this.m_timeoverFlag = GetPrivateParamForSByte(0,TimeFlagIndex);
        this.m_treeDamageCount = GetPrivateParamForSByte(0,TreeDamageCountIndex);

		this.SetLeaderOrder ("MOB_333333332", this.OnChildActiveAction);
		this.SetLeaderOrder ("MOB_333333333", this.OnChildActiveAction);
		this.SetLeaderOrder ("MOB_333333334", this.OnChildActiveAction);
    }
	
	#region override function

	protected override void OnChildActiveAction(int no)
	{
		//リアクションタグ分ダウンをしなくなった。
		if (no == 0) 
		{
			//子MOBdownAIスタート
			//子MOBのFlagdownStart
            this.SetActionState(1);
            // The time-over flag stops OnDead from reporting when the destruct came from a leader
            // order.
            this.SetTimeoverState(1);
		}
	}
	
    protected override void OnActiveActionEnd ()
	{
		if (this.destructFrag) 
		{
            if (!isBombingDone)
            {
                 OnBombing(this.battleData.ObjectID);
                 isBombingDone = true;
            }
            return;
		}
		EnemyAttack ();
		// Fly mode is set again after every action decision, including the bombing one.
		SwitchMoveMode (MOVEMODE.FLY);
	}

	protected override void EnemyAttack()
	{
		/// 今の状態に応じて、AIを変える
		switch (this.m_actionState) 
		{
            case 0:
				this.SwitchMoveMode (MOVEMODE.FLY);
                ActivateWaitAI(Random.Range(0.8f, 1f));
			break;
            case 1:
                SetBombing();
            break;
		}
	}
	
	protected override void OnDamage (uint attackerUID, uint damage)
	{
		this.AddHate (attackerUID, (int)damage);

        //木であり、うごかない。
        SetTreeDamageCount(m_treeDamageCount + 1);

		// The count passes 3 on the fourth hit; resetting it makes the skill fire on every fourth
		// hit.
		if (this.m_treeDamageCount > 3) 
		{
				this.ActivateSkillAttackAsIsAI (AISKILL.SLOT_02);
                // Resetting keeps the saved value between 0 and 4, which fits in an sbyte.
                SetTreeDamageCount(0); 
		}
	}

    public override void OnDead()
    {
        if (m_timeoverFlag == 0)
        {
            ReportLeader(0);
        }
    }
    #endregion //override function
	
	private void SetBombing()
	{
        this.ActivateSkillAttackAI (AISKILL.SLOT_02);
		this.destructFrag = true;
		// With the DamageCollision child switched off, hits stop landing while the self-destruct
		// plays out.
		var dmgCol = this.transform.Find ("DamageCollision");
		if (dmgCol != null) 
		{
			dmgCol.gameObject.SetActive (false);
		}
	}
	
    private void SetActionState(int state)
    {
        this.m_actionState = state;
        SetPrivateParamForSByte(0,ActionStateIndex,(sbyte)this.m_actionState);
    }

    private void SetTimeoverState(int state)
    {
        this.m_timeoverFlag = state;
        SetPrivateParamForSByte(0,TimeFlagIndex,(sbyte)m_timeoverFlag);
    }

    private void SetTreeDamageCount(int count)
    {
        this.m_treeDamageCount = count;
        SetPrivateParamForSByte(0,TreeDamageCountIndex,(sbyte)m_treeDamageCount);
    }

}
