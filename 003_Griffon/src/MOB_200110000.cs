/*
 * Drives a boss that cycles through an opening roar, a dash, HP-dependent attack patterns and
 * trips to three named minions, and falls down for a set number of skill uses when a fourth minion
 * reports. EnemyAttackImpl dispatches on m_actionState each time an active action ends, and
 * AttackActionNomal, AttackActionActive and JumpAttack run nested sub-state machines beneath it.
 * Every state field except m_waitRequest is written through a setter that also stores it as an
 * sbyte private param, and StartImpl reads those params back, so both sides must use the same slot
 * and index. Subclasses reuse the logic by passing their own name array and down count.
 */
using UnityEngine;
using System;

//=============================================================================
/**
 *	MOB200110000(ミラに支配された者)
 */
//-----------------------------------------------------------------------------
public class MOB_200110000 : AIBase
{
	//==========================================================================
	/* Initializes a new instance of the <see cref="MOB_200110000"/> class.
	 */
	//--------------------------------------------------------------------------
	/** 初期化処理
	 */
	public override void Start()
	{
		StartImpl(AINames, 8);
	}
	
	/// <summary>
	/// Shared setup: aiNames[0] is the minion whose report triggers the fall, aiNames[1] to [3] are
	/// the minions visited in action state 3, and downCount sets how many SLOT_06 uses state 6
	/// makes before recovering.
	/// </summary>
	protected void StartImpl(string[] aiNames, int downCount)
	{
		base.Start();
		m_downCount = downCount;
		
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1f, 1);
		
		m_actionState = GetPrivateParamForSByte(1, ActionStateIndex);
		m_attackState = GetPrivateParamForSByte(1, AttackStateIndex);
		// SetFallFlag stores 0 for true and 1 for false, so a zero param reads back as true, the
		// same as the field's default.
		m_fallFlag = GetPrivateParamForSByte(1, FallFlagIndex) == 0;
		m_attackCount2 = GetPrivateParamForSByte(1, AttackCount2Index);
		
		m_actionCount = GetPrivateParamForSByte(2, ActionCountIndex);
		m_attackCount = GetPrivateParamForSByte(2, AttackCountIndex);
		m_treeState = GetPrivateParamForSByte(2, TreeStateIndex);
		m_jumpState = GetPrivateParamForSByte(2, JumpStateIndex);
		
		SetMinionsReportListener(aiNames);
	
		// Only the result for aiNames[1] is kept; OnActiveActionEnd attacks only while it is true
		// and otherwise idles, even with a hate target.
		isTreeHandled = SetLeaderOrder(aiNames[1], OnChildActiveAction);
		SetLeaderOrder(aiNames[2], OnChildActiveAction);
		SetLeaderOrder(aiNames[3], OnChildActiveAction);
	}

	//==========================================================================
	/**
	 */
	//--------------------------------------------------------------------------
	protected override void OnReceiveMinionReport(AIBase reporter, int reportID)
	{
		OnReceiveMinionReportImpl(reporter, reportID, AINames);
	}

	//==========================================================================
	/**	付き人からの通知
	 */
	//--------------------------------------------------------------------------
	protected void OnReceiveMinionReportImpl(AIBase reporter, int reportID, string[] aiNames)
	{
		// 付き人Aの場合
		if(reporter.battleData.AiName == aiNames[0]){
			// 倒れる
			if(!m_fallFlag){
				// m_fallFlag is false only after action state 4 has cleared it, so a report from
				// aiNames[0] makes the boss fall only while it waits at a minion; setting the flag
				// true again makes repeat reports do nothing until state 4 runs again.
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_08);
				SetActionCount(0);
				SetActionState(6);
				SetFallFlag(true);
			}
		}else if(reporter.battleData.AiName == aiNames[1] ||
			reporter.battleData.AiName == aiNames[2] ||
			reporter.battleData.AiName == aiNames[3]){
			// アクティブに変更する
			SetActionState(5);
		}
	}

	//==========================================================================
	/**
	 */
	//--------------------------------------------------------------------------
	protected override void OnActiveActionEnd()
	{
		if(IsExistHateTarget() && isTreeHandled){
			EnemyAttack();
		}else{
			EnemyStandby();
		}
	}
	
	//==========================================================================
	/**
	 */
	//--------------------------------------------------------------------------
	protected override void OnChildActiveAction(int no)
	{
	}
	
		//==========================================================================
	/**
	 *	activate:指定名の付き人が最も近いなら近づく
	 */
	//--------------------------------------------------------------------------
	protected void ApproachParent(string aiName)
	{
		// GetClosestMobObject may return null, and then no approach is started; the caller still
		// advances the tree state and action count.
		UnityEngine.GameObject gameObj = GetClosestMobObject(aiName);
		
		if(gameObj != null){
			ActivateApproachPointAI(3.5F, gameObj.transform.position);
		}
	}
	
	//==========================================================================
	/* Finds the parent.
	 */
	//--------------------------------------------------------------------------
	void FindParent(string aiName)
	{
		ApproachParent(aiName);
	}
	
	
	//==========================================================================
	/** 攻撃：通常
	 */
	//--------------------------------------------------------------------------
	protected void AttackActionNomal()
	{
		// m_waitRequest inserts a 0.5 to 1 second wait on the call after any step that sets it,
		// before the switch runs again.
		if(m_waitRequest){
			ActivateWaitAI(UnityEngine.Random.Range(0.5F, 1f));
			m_waitRequest = false;
		}
		else {
			switch(m_attackState){
			    // フレアブレイド
			case 0:
				// State 0 spends two calls: the first fires SLOT_01 and marks m_actionCount, and
				// the second fires SLOT_03 or SLOT_01 and moves on to state 1.
				if(m_actionCount == 0){
					ActivateSkillAttackAI(AISKILL.SLOT_01);
					SetActionCount(1);
				}else{
					// どのスキルを発動するのだ
					if(Probability(40)){
						// ダッシュ斬り
						ActivateSkillAttackAI(AISKILL.SLOT_03);
					}else{
						ActivateSkillAttackAI(AISKILL.SLOT_01);
					}
					SetAttackState(1);
					SetActionCount(0);
				}
				m_waitRequest = true;
				break;
				
				// 追撃
			case 1:
				// The wait is issued here and m_waitRequest is also set, so state 1 is followed by
				// a second wait before state 2 or the return to action state 3 takes effect.
				ActivateWaitAI(UnityEngine.Random.Range(0.5F, 0.7f));
				
				if(Probability(30)){
					SetAttackState(2);
				}else{
					// 戻す
					SetActionCount(0);
					// Returning to action state 3 resets the sub-state and the counters used here,
					// so the next attack phase restarts from sub-state 0.
					SetActionState(3);
					SetAttackState(0);
					SetAttackCount2(0);
				}
				m_waitRequest = true;
				break;
				
				// 移動
			case 2:
				MoveField();
				m_waitRequest = true;
				SetAttackState(3);
				break;
				
				// 完全鎖祓
			case 3:
				// Unlike the other steps this one sets no wait request, so the next call goes
				// straight into action state 3.
				ActivateSkillAttackAI(AISKILL.SLOT_02);
				
				// 戻す
				SetActionCount(0);
				SetActionState(3);
				SetAttackState(0);
				SetAttackCount2(0);
				break;
			}
		}
	}
	
	//==========================================================================
	/** 攻撃：Active	
	 */
	//--------------------------------------------------------------------------
	protected void AttackActionActive()
	{
		if(m_waitRequest){
			ActivateWaitAI(UnityEngine.Random.Range(0.5F, 1f));
			m_waitRequest = false;
		}
		else {
			switch(m_attackState){
			    // 攻撃＆ステート変更
			case 0:
				// どっちから攻撃させる
				if(m_attackCount == 0){
					// m_attackCount alternates: the first pass through sub-state 0 picks a pattern
					// (1 after Probability(25), else 2), and the next pass, reached when that
					// pattern returns to 0, waits and sends the boss back to action state 3.
					SetAttackCount(1);
					if(Probability(25)){
						SetAttackState(1);
					}else{
						SetAttackState(2);
					}
				}else{
					ActivateWaitAI(UnityEngine.Random.Range(0.8F, 1f));
					SetAttackCount(0);
					SetAttackCount2(0);
					
					// 戻す
					SetActionCount(0);
					SetActionState(3);
					SetAttackState(0);
				}
				break;
				
				// フレアブレイド
			case 1:
				// Two calls: SLOT_03 first, then a short wait that returns to sub-state 0;
				// m_waitRequest adds a further wait after each.
				if(m_attackCount2 == 0){
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					SetAttackCount2(1);
				}else{
					ActivateWaitAI(UnityEngine.Random.Range(0.2F, 0.3f));
					SetAttackCount2(0);
					SetAttackState(0);
				}
				m_waitRequest = true;
				break;
				
				// ジャンプ攻撃
			case 2:
				// JumpAttack advances its own three-step cycle once per call, so six calls
				// (m_attackCount2 0 to 5) run jump, approach and drop twice and leave m_jumpState
				// back at 0; the seventh call resets and returns to sub-state 0.
				if(m_attackCount2 < 6){
					JumpAttack();
					SetAttackCount2(m_attackCount2 + 1);
				}else{
					SetAttackCount2(0);
					SetAttackState(0);
				}
				break;
			}
		}
	}
	
	//==========================================================================
	/** 左右に移動
	 */
	//--------------------------------------------------------------------------
	protected void MoveField()
	{
		// Moves 7 units left or right of the current position along x, chosen by a fresh
		// Probability(50) check on each call.
		if(Probability(50)){
			ActivateMoveAI(new Vector3 (7f, 0, 0), GetMyPosition() , 5f);
		}else{
			ActivateMoveAI(new Vector3 (-7f, 0, 0), GetMyPosition() , 5f);
		}
	}
	
	//==========================================================================
	/**	ジャンプ攻撃	
	 */
	//--------------------------------------------------------------------------
	protected void JumpAttack()
	{
		// m_jumpState is persisted and only JumpAttack advances it, so if the action state changes
		// mid-cycle the next jump attack resumes at the same step.
		switch(m_jumpState){
		    // ジャンプ
		case 0:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_04);
			SetJumpState(1);
			break;
			//　お辞儀
		case 1:
			ActivateApproachAI(1.0f, UnityEngine.Random.Range(1.5F, 1.8f));
			SetJumpState(2);
			break;
			//　落下
		case 2:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_05);
			SetJumpState(0);
			break;
		}
	}
	
	//==========================================================================
	/**	攻撃
	 */
	//--------------------------------------------------------------------------
	protected override void EnemyAttack()
	{
		// Passing m_treeState + 1 for the first two and 0 for the rest cycles the visits through
		// aiNames[1], [2], [3] and back: tree state 0 becomes 1, 1 becomes 2, and 2 becomes 0.
		EnemyAttackImpl(m_treeState+1, m_treeState+1, 0, AINames);
	}
	
	/// <summary>
	/// state0, state1 and elseState are the tree states written after visiting aiNames[1],
	/// aiNames[2] and aiNames[3] respectively, and they choose the minion for the next visit.
	/// </summary>
	protected void EnemyAttackImpl(int state0, int state1, int elseState, string[] aiNames)
	{
		switch(m_actionState){
		    // はじまりの叫び
		case 0:
			// The opening SLOT_07 fires once; after that the boss keeps waiting until the target
			// is closer than 10 units.
			if(m_actionCount == 0){
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_07);
				SetActionCount(1);
			}else{
				ActivateWaitAI(UnityEngine.Random.Range(0.8F, 1f));
				if(TargetDistance < 10){
					SetActionState(1);
					SetActionCount(0);
				}
			}
			break;
			
			// ダッシュ
		case 1:
			ActivateWaitAI(UnityEngine.Random.Range(0.8F, 1f));
			SwitchMoveMode(MOVEMODE.DASH);
			SetActionState(2);
			break;
			
			// 攻撃
		case 2:
			// At 50 percent HP or below the active pattern replaces the normal one; both share
			// m_attackState and m_attackCount2, so a switch mid-pattern continues from the current
			// sub-state number.
			if(GetHpRate() > 50){
				AttackActionNomal();
			}else{
				AttackActionActive();
			}
			break;
			
			// 付き人に高速移動
		case 3:
			switch(m_actionCount){
			    // 付き人のところに移動状態でいく
			case 0:
				if(m_treeState == 0){
					FindParent(aiNames[1]);
					SetTreeState(state0);
					
					// The order callback is invoked only when one is registered; the number passed
					// (1, 2 or 3) matches the minion being approached.
					if (orderActiveAction != null) {
						orderActiveAction(1);
					}
				}else if(m_treeState == 1){
					FindParent(aiNames[2]);
					SetTreeState(state1);
					
					if (orderActiveAction != null) {
						orderActiveAction(2);
					}	
				}else{
					FindParent(aiNames[3]);
					SetTreeState(elseState);
					
					if (orderActiveAction != null) {
						orderActiveAction(3);
					}
				}
				// The next call lands in sub-step 1, which ends the visit and moves to action
				// state 4.
				SetActionCount(1);
				break;
				
				// ディレイ落下
			case 1:
				// This step is either a rare SLOT_01 or a short wait, after which the boss waits
				// at the minion in state 4.
				if(Probability(10)){								
					// 倒れる行動
					ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
				}else{
					ActivateWaitAI(UnityEngine.Random.Range(0.2F, 0.5f));
				}
				SetActionCount(0);
				SetActionState(4);					// 状態変更(付き人待ち)
				break;
				
				// 空中固定
			case 2:
				//　空中固定
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
				break;
			}
			break;
			
			// 付き人を待つ
		case 4:
			// 倒すので、他の通知を待つ必要がない	
			SetFallFlag(false);
			// State 4 clears m_fallFlag, which lets a report from aiNames[0] trigger the fall; the
			// boss stays here until a minion report moves it to state 5 or 6.
			if(Probability(5)){
				//　空中固定
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			}else{
				SwitchMoveMode(MOVEMODE.FLY);
				ActivateWaitAI(UnityEngine.Random.Range(1f, 1.5f));
			}
			break;
			
			// アクティブに変更する
		case 5:
			// This state is entered from a report by aiNames[1] to [3]; one SLOT_01 fires and the
			// boss resumes attacking.
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			SetActionState(2);
			break;
			
			// 倒れる
		case 6:
			// The report handler enters this state with m_actionCount at 0; with m_downCount 8,
			// the calls at counts 0 to 7 fire SLOT_06 eight times, and the ninth call fires
			// SLOT_07 and returns to state 2.
			if(m_actionCount < m_downCount){
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_06);
				SetActionCount(m_actionCount + 1);
			}else{
				ActivateSkillAttackAsIsAI(AISKILL.SLOT_07);
				SetActionCount(0);
				SetActionState(2);
			}
			break;
		}
	}
	
	//==========================================================================
	/* Enemies the standby.
	 */
	//--------------------------------------------------------------------------
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.5F, 1f));
	}
	
	//==========================================================================
	/** ダメージ
	 */
	//--------------------------------------------------------------------------
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// The uint damage is cast to int before being added as hate; under the default unchecked
		// cast, a value above int.MaxValue becomes negative.
		AddHate(attackerUID, (int)damage);

	}
	
	//==========================================================================
	/* Called when on appear other.
	 */
	//--------------------------------------------------------------------------
	public override void OnAppearOther(BattleData appearObject)
	{
		CheckAndSetMinionReportListener(appearObject);
	}
	
	// 行動ステート
	protected void SetActionState(int state)
	{
		// Each setter updates the field and its private param together: slot 1 holds action state,
		// attack state, fall flag and attackCount2, and slot 2 holds jump state, tree state,
		// action count and attack count.
		m_actionState = state;
		
		// Values are cast to sbyte, so they must stay within -128 to 127; the states and counts
		// used here stay below 10.
		SetPrivateParamForSByte(1, ActionStateIndex, (sbyte)m_actionState);
	}
	
	// 攻撃ステート
	protected void SetAttackState(int state)
	{
		m_attackState = state;
		
		SetPrivateParamForSByte(1, AttackStateIndex, (sbyte)m_attackState);
	}
	
	// 落下フラグ
	protected void SetFallFlag(bool state)
	{
		m_fallFlag = state;
		
		SetPrivateParamForSByte(1, FallFlagIndex, (sbyte)(m_fallFlag ? 0 : 1));
	}
	
	// 連続攻撃
	protected void SetAttackCount2(int state)
	{
		m_attackCount2 = state;
		
		SetPrivateParamForSByte(1, AttackCount2Index, (sbyte)m_attackCount2);
	}
	
	// ジャンプステート
	protected void SetJumpState(int state)
	{
		m_jumpState = state;
		
		SetPrivateParamForSByte(2, JumpStateIndex, (sbyte)m_jumpState);
	}
	
	// ツリーＣステート
	protected void SetTreeState(int state)
	{
		m_treeState = state;
		
		SetPrivateParamForSByte(2, TreeStateIndex, (sbyte)m_treeState);
	}
	
	// 命令回数
	protected void SetActionCount(int state)
	{
		m_actionCount = state;
		
		SetPrivateParamForSByte(2, ActionCountIndex, (sbyte)m_actionCount);
	}
	
	// 攻撃回数
	protected void SetAttackCount(int state)
	{
		m_attackCount = state;
		
		SetPrivateParamForSByte(2, AttackCountIndex, (sbyte)m_attackCount);
	}
	
	//==========================================================================
	/** Members
	 */
	//--------------------------------------------------------------------------
	protected bool    		 m_waitRequest = false;
	/// <summary>
	/// m_waitRequest has no private param, so it starts false again after each Start while the
	/// fields below are restored.
	/// </summary>
	protected int     		 m_actionState = 0;
	protected int     		 m_attackState = 0;
	protected int     		 m_actionCount = 0;
	protected int     		 m_attackCount = 0;
	protected int     		 m_attackCount2 = 0;
	
	protected int     		 m_treeState = 0;
	protected int     		 m_jumpState = 0;
	
	/// <summary>
	/// Set once in StartImpl from the leader order for aiNames[1].
	/// </summary>
	private bool 			 isTreeHandled;
	
	protected bool    		 m_fallFlag = true;
	
	/// <summary>
	/// Set from StartImpl's downCount argument: 8 here and 5 in MOB_200110001.
	/// </summary>
	protected int      		 m_downCount = 0;
	
	/// <summary>
	/// This field is private to this class, and a subclass that declares its own AINames hides it
	/// rather than replacing it, so each method that uses the names must receive the subclass array
	/// explicitly.
	/// </summary>
	string[] 				 AINames = new string[] {"MOB_333333339", "MOB_333333332", "MOB_333333333", "MOB_333333334"};
	
	/// <summary>
	/// These are indices within private param slot 1, and the four below are indices within slot 2,
	/// so the same number appears in both groups.
	/// </summary>
	const int				 ActionStateIndex = 0;
	const int				 AttackStateIndex = 1;
	const int				 FallFlagIndex = 2;
	const int				 AttackCount2Index = 3;
	
	const int				 JumpStateIndex = 0;
	const int				 TreeStateIndex = 1;
	const int				 AttackCountIndex = 2;
	const int				 ActionCountIndex = 3;
}
