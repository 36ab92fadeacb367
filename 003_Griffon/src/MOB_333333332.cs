/*
 * Runs a tree enemy tied to a leader, MOB_200110000; an order carrying this instance's treeNo
 * starts a down sequence. In that sequence each EnemyAttack moves through m_waitState. State 0
 * waits until the leader is within 7 and then uses a skill, and state 1 summons 200110100. State 2
 * waits through twelve 1-second waits, then calls the order callback with 0. State 3 clears the
 * states and reports to the leader. m_downFlag and m_waitState are written through
 * SetPrivateParam, and Start reads them back. Without a leader, every action end just uses
 * SLOT_02.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class MOB_333333332 : AIBase
{
    /// <summary>
    /// Matched against the leader's order number; the subclasses use 2 and 3.
    /// </summary>
    protected int treeNo = 1;
    private int m_downFlag;
    private bool isParentSet;
    private int m_waitState;
    /// <summary>
    /// Not saved as a private param, so it starts at 0 in each new instance.
    /// </summary>
    private int m_waitCount;
    private int m_waitCountOver = 12;
    private bool m_timeFrag;

    private const int ActStateIndex = 0;
    private const int ActStateIndex2 = 1;
    
    public override void Start()
    {
        base.Start();
        //近い順にターゲットを変える
        ChoiceTargetFunction = IsHatePeak;

        // Mobの1m以内にPlayerがいる場合、自身のヘイトを上げる処理の登録
        AddUpdateHateForRange(1f, 8);

        // 親IDのセット
        isParentSet = SetLeaderOrder("MOB_200110000", OnChildActiveAction);

        // 以前の状態を所得
        m_downFlag = GetPrivateParam(ActStateIndex);
        m_waitState = GetPrivateParam(ActStateIndex2);

        var minionIDs = new string[] {"MOB_333333339" };
        SetMinionsReportListener(minionIDs);
    }

    protected override void OnReceiveMinionReport(AIBase reporter, int reportID)
	{
		// A report from a MOB_333333339 minion during the down sequence skips straight to the
		// reset state.
		if(reporter.battleData.AiName == "MOB_333333339" && m_downFlag == 1)
		{
			this.WaitState(3);
		}
	}

    protected override void OnActiveActionEnd()
    {
        if (isParentSet)
        {
            //ヘイトを取らない
            SetCantHateTarget(true);
            // Calls EnemyAttack directly, so each ended action advances the state machine once.
            EnemyAttack();
        }
        else
        {
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
        }
    }

	protected override void OnChildActiveAction(int no)
	{
		if (no == this.treeNo) 
		{
			this.DownFlag(1);
		}
	}

	protected override void EnemyAttack()
	{
		/// 一番近い親を取得して、距離を測る
		GameObject closestObject = this.GetClosestMobObject("MOB_200110000");
		// With no leader present the distance counts as out of range.
		float distance = closestObject != null ? Vector3.Distance(this.CachedTransform.position, closestObject.transform.position) : float.MaxValue;

		if(this.m_downFlag == 1)
		{
            switch (this.m_waitState)
            {
                case 0:
                    if (distance < 7)
                    {
                        this.WaitState(1);
                        this.ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
                    }
                    else 
                    {
                        ActivateWaitAI(Random.Range(0.8f, 1f));
                    }
                    break;
                case 1:
                    // クローンを生成
                    OnSummon(null, this.CachedTransform.position, new uint[]{200110100});
                    WaitState(2);
                    break;
                case 2:
                    // 待機中フラグ
                    if (m_waitCount < m_waitCountOver)
                    {
                        ActivateWaitAI(1f);
                        m_waitCount++;
                    }
                    else
                    {
                        ActivateWaitAI(0.3f);
                        if (orderActiveAction != null)
                        {
                            orderActiveAction(0);
                        }
                        // Records that the sequence ran its full course, so state 3 reports to the
                        // leader.
                        m_timeFrag = true;
                        WaitState(3);
                        m_waitCount = 0;
                    }
                    break;
                case 3:
                    // Clears both saved states so the next order starts again from state 0.
                    WaitState(0);
                    DownFlag(0);
                    m_waitCount = 0; 
                    if(m_timeFrag)
                    {
                        ReportLeader(0);
                        m_timeFrag = false;
                    }
                    break;
            }
        }
		else
		{
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_02);
        }
    }

	public override void OnAppearOther(BattleData appearObject)
	{
		CheckAndSetMinionReportListener(appearObject);
	}

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // All of the damage becomes hate, unlike the one-tenth used by MOB_290080010.
        AddHate(attackerUID, (int)damage);
    }

    private void DownFlag(int state)
    {
        m_downFlag = state;
        SetPrivateParam(ActStateIndex,m_downFlag);
    }

    private void WaitState(int state)
    {
        m_waitState = state;
        SetPrivateParam(ActStateIndex2,m_waitState);
    }
}

/// <summary>
/// Same tree AI answering leader order 2.
/// </summary>
public class MOB_333333333 : MOB_333333332
{
    public MOB_333333333()
    {
        treeNo = 2;
    }
}

public class MOB_333333334 : MOB_333333332
{
    public MOB_333333334()
    {
        treeNo = 3;
    }
}
