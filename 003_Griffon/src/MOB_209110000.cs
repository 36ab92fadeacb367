/*
 * Controls an enemy with two modes, chosen whenever an action ends. In invincible mode it attacks
 * by distance and builds a skill counter. In vulnerable mode it spends five FLY2 turns and then
 * becomes invincible again. A counter of 100 drops invincibility. ResetSkillCounter restores it,
 * zeroes the counter and plays slot 7. Invincibility is a condition sent through the network skill
 * controller. When a MOB_209110001 follower reports action 1, the next ActivateWaitOrChargeAI call
 * runs ResetSkillCounter instead of waiting. Mode, state, sub-state and counter persist in private
 * parameters.
 */
using UnityEngine;
using Griffon.mission_protocol;
using GriffonData;
using System.Collections.Generic;


// AI Action Type
// 0: Wait,            アイドル待機
// 1: MoveToPosition,  特定の位置へ移動
// 2: MoveForPosition, 前後の移動
// 3: MoveLeftRight,   左右の移動
// 4: MoveArc,         対象を中心として半円を描くように移動する
// 5: MoveRandomly,    ランダムな方向へ移動(要確認)
// 6: MoveRandomlyRange 現在位置を基準に、指定半径の進行方向以外に向かって移動する
// 7: MoveTargetRandomly 目標とした座標の周辺を移動する
// 8: MoveTarget,      ターゲットのいる方向へ移動する
// 9: MoveBackwards    ターゲットの反対方向へ移動する
// 10: SkillAttack      スキル攻撃
public class MOB_209110000 : AIBase{

	// **************************************************
	const  uint	INVINCIBLE_ID	= 3240000;

	// **************************************************
	private			bool			m_waitRequest 	= false;
	/// <summary>
	/// Gives a 0.8 s pause after a melee or jump skill in invincible mode. It is checked only after
	/// m_waitRequest.
	/// </summary>
	private			bool			m_waitRequest2 	= false;
	/// <summary>
	/// Counts FLY2 turns in vulnerable mode; at 5 the boss resets to invincible.
	/// </summary>
	private			int				m_AttackCount 	= 0;
	/// <summary>
	/// Rises by 10 or 20 per attack. Five close attacks at +20 reach 100 and end invincibility.
	/// </summary>
	private			int				m_mobSkillCounter;
	/// <summary>
	/// Main step and sub-step share slot 1, stored as two shorts at positions 0 and 1.
	/// </summary>
	private			short			m_actState		= 0;
	private			short			m_subActState	= 0;
	/// <summary>
	/// Built from the condition table on first use and reused on every later add.
	/// </summary>
	private			battle_condition_struct?	invincibleCondition;
	//index
	private	const	int				InvincibleStateIndex	= 0;
	private	const	int				ActStateIndex			= 1;
	private	const	int				SkillCounterIndex		= 2;
	//SkillBuldupValue
	private	const	int				MobSkillCounterMax		= 100;

	// **************************************************
	private	bool			m_DashFlag			= false;
	/// <summary>
	/// Slot 0 stores 0 for invincible, so an unset slot starts the boss invincible.
	/// </summary>
	private bool			IsInvincible		= true;
	/// <summary>
	/// Armed by the follower callback and consumed by the next ActivateWaitOrChargeAI.
	/// </summary>
	private bool			m_CanCharge			= false;

	// **************************************************
	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction	   = IsHatePeak;
		AddUpdateHateForRange( 0.5f, 5 );

		SetLeaderOrder( "MOB_209110001", OnChildActiveAction );

		// Restores what SetActionState, SetSubActionState, SetInvincibleState and SetSkillCounter
		// saved.
		m_actState				=  GetPrivateParamForShort( ActStateIndex, 0 );
		m_subActState			=  GetPrivateParamForShort( ActStateIndex, 1 );
		IsInvincible			=  GetPrivateParam( InvincibleStateIndex  ) == 0;

		m_mobSkillCounter		=  GetPrivateParamForShort( SkillCounterIndex, 0 );
	}
	
	// **************************************************
	public override void OnAIStart()
	{
		base.OnAIStart();
		
		// Sends the add or remove of the invincibility condition that matches the restored flag.
		SetInvincibleState( IsInvincible );

	}

	// **************************************************
	protected override void OnChildActiveAction( int no )
	{
		// 子供が移動してる時は
		if( no == 1 )
		{
			// Only action number 1 arms the charge; other numbers are ignored.
			m_CanCharge = true;
		}
	}

	// **************************************************
	protected override void OnActiveActionEnd()
	{
		// Chooses the mode method directly, with the target check first; standby runs when no hate
		// target exists.
		if( IsExistHateTarget() )
		{
			if( IsInvincible )
				InvincibleEnemyAttack();
			else
				NormalEnemyAttack();
		}
		else
		{
			EnemyStandby();
		}
	}

	// **************************************************
	void ResetSkillCounter()
	{
		// Back to invincible with an empty counter, a pending 2 s wait, zero fly turns and step 0.
		ActivateSkillAttackAI (AISKILL.SLOT_07);		// 雄叫び
		m_mobSkillCounter	= 0;
		SetInvincibleState( true );
		SwitchMoveMode( MOVEMODE.IDLE );
		m_waitRequest		= true;
		m_AttackCount	= 0;
		SetActionState( 0 );
	}

	// **************************************************
	private void InvincibleEnemyAttack()
	{
		// Checked before the wait flags so reaching 100 takes priority; it also drops any pending
		// long wait.
		if( IsInvincible && m_mobSkillCounter >= MobSkillCounterMax ){
			SetInvincibleState( false );
			// If a charge is armed, this runs ResetSkillCounter and invincibility is restored at
			// once.
			ActivateWaitOrChargeAI (0.5f);
			m_waitRequest 	= false;
			SetActionState( 0 );
			return;
		}

		if( m_waitRequest ) {
			ActivateWaitOrChargeAI( 2f);
			m_waitRequest	= false;
			return;
		}

		if( m_waitRequest2 ) {
			ActivateWaitAI( 0.8f);
			m_waitRequest2	= false;
			return;
		}

		// Its z component picks between slot 1 or 2 and slot 3 below 1.8.
		Vector3 abstv 	= GetAbsTargetVector();	// プレイヤーとの距離情報を保存
		// 0–99, because MobSkillCounterMax is used as the exclusive upper bound.
		int randomVal = Random.Range(0, MobSkillCounterMax);

		switch (m_actState) {
		case 0:
			ActivateWaitOrChargeAI (1f);												// 一旦待つ（次回ターゲット方向ヘ移動）
			SwitchMoveMode( MOVEMODE.IDLE );											// AI作った人にモーションを逆再生してくれと言われたので
			SwitchMoveMode( MOVEMODE.MOVE );											// アニメーションリクエストを２回行い、終点から移動を開始
			SetActionState( 1 );														// 状態遷移（次回次回図鑑）
			break;
		case 1:
			// Bands: under 3.5 melee +20, under 6 jump +10, under 12 dash or jump, and farther
			// away 60% dash or a 2 s wait.
			if (TargetDistance < 3.5f) {
				if(abstv.z < 1.8f){
					ActivateSkillAttackAI (AISKILL.SLOT_01);		// 右横なぎ
				} else {
					ActivateSkillAttackAI (AISKILL.SLOT_03);		// 上下
				}
				SetSkillCounter( m_mobSkillCounter + 20 );
				m_waitRequest2	= true;
			} else if(TargetDistance < 6f) {
				if(abstv.z < 1.8f){
					ActivateSkillAttackAI (AISKILL.SLOT_02);		// ジャンプ
				} else {
					ActivateSkillAttackAI (AISKILL.SLOT_03);		// 上下
				}
				SetSkillCounter( m_mobSkillCounter + 10 );
				m_waitRequest2	= true;
			} else if(TargetDistance < 12f) {
				// The first far turn dashes (step 3). A 35% roll sets the flag, making the next
				// far turn jump (step 2); JumpAction clears it.
				if(!m_DashFlag){
					ActivateWaitOrChargeAI (0.5f);												// ターゲットが遠い時ダッシュ
					SetActionState( 3 );														// 状態遷移（次回次回図鑑）
					if(randomVal < 35){
						m_DashFlag = true;
					}
				}else{
					ActivateWaitOrChargeAI (0.5f);												// ターゲットが遠い時ジャンプ
					SetActionState( 2 );														// 状態遷移（次回次回図鑑）
				}
			}else{
				if(randomVal < 60){
					ActivateWaitOrChargeAI (0.5f);												// ターゲットが遠い時ダッシュ
					SetActionState( 3 );														// 状態遷移（次回次回図鑑）
				}else{
					ActivateWaitOrChargeAI (2f);												// ターゲットが遠い時待機し、ターゲットが近くに来た時に攻撃
				}
			}
			break;
		case 2:
			JumpAction();																		// ジャンプ中の状態遷移↑
			break;
		case 3:
			DodgeAction();																		// ダッシュ中の状態遷移→
			break;
		}
	}

	// **************************************************
	private void NormalEnemyAttack()
	{
		// After five fly turns the boss returns to invincible mode.
		if( m_AttackCount >= 5 )
		{
			ResetSkillCounter();
			return;
		}

		switch (m_actState) {
		case 0:
			ActivateWaitOrChargeAI (1f);												// 一旦待つ（次回ダッシュ）
			SetActionState( 1 );														// 状態遷移（次回ターゲット攻撃）
			break;
		case 1:
			SwitchMoveMode( MOVEMODE.FLY2 );
			ActivateWaitOrChargeAI (3f);
			m_AttackCount++;
			break;
		}
	}

	// **************************************************
	protected override void EnemyStandby()
	{
		ActivateWaitOrChargeAI(Random.Range(0.8f, 1f));
	}

	// **************************************************
	private void JumpAction(){
	
		// Sub-steps: rise; dash-approach until within 4 and then dive; then wait, add 20 and
		// return to step 1.
		switch (m_subActState) {
		case 0:
			ActivateSkillAttackAI (AISKILL.SLOT_05);									// 上昇
			SetSubActionState( 1 );														// 状態遷移（図鑑）
			break;
		case 1:
			if (TargetDistance < 4f) {
				ActivateSkillAttackAI (AISKILL.SLOT_06);										// 急降下
				SwitchMoveMode( MOVEMODE.MOVE );
				SetSubActionState( 2 );														// 状態遷移（図鑑）
			} else {
				ApproachActionLong();
				SwitchMoveMode( MOVEMODE.DASH );
			}
			break;
		case 2:
			ActivateWaitAI (1f);														// 一旦待つ（次回右横なぎ）
			SetSkillCounter( m_mobSkillCounter + 20 );
			SetActionState( 1 );														// 状態遷移（次回次回図鑑）
			SetSubActionState( 0 );														// 状態遷移（次回次回図鑑）
			m_DashFlag 	= false;
			break;
		}
	}

	// **************************************************
	private void JumpActionBack(){

		// Rise, back off at dash speed, dive, then wait and return to step 1 without adding to the
		// counter.
		switch (m_subActState) {
		case 0:
			ActivateSkillAttackAI (AISKILL.SLOT_05);									// 上昇
			SetSubActionState( 1 );														// 状態遷移（図鑑）
			break;
		case 1:
			SwitchMoveMode( MOVEMODE.DASH );
			ActivateMoveBackwardsAI (0.8f);
			SetSubActionState( 2 );														// 状態遷移（図鑑）
			break;
		case 2:
			SwitchMoveMode( MOVEMODE.IDLE );
			ActivateSkillAttackAI (AISKILL.SLOT_06);										// 急降下
			SetSubActionState( 3 );														// 状態遷移（図鑑）
			break;
		case 3:
			ActivateWaitAI (1f);														// 一旦待つ（次回右横なぎ）
			SetActionState( 1 );														// 状態遷移（次回次回図鑑）
			SetSubActionState( 0 );														// 状態遷移（次回次回図鑑）
			break;
		}
	}

	// **************************************************
	private void DodgeAction(){
		// Sub-steps: slot 8 with FLY then DASH, approach until within 4 and breathe fire, then
		// wait, add 20 and return to step 1.
		switch (m_subActState) {
		case 0:
			ActivateSkillAttackAI (AISKILL.SLOT_08);									// 気配遮断して、エネミー後方へ移動
			SwitchMoveMode( MOVEMODE.FLY );
			SwitchMoveMode( MOVEMODE.DASH );
			SetSubActionState( 1 );														// 状態遷移（次回気配遮断中の図鑑）
			break;
		case 1:
			if (TargetDistance < 4f) {
				ActivateSkillAttackAI (AISKILL.SLOT_04);											// 飛行中上半身を回転しながら火を吐く
				SwitchMoveMode( MOVEMODE.IDLE );
				SwitchMoveMode( MOVEMODE.MOVE );
				SetSubActionState( 2 );														// 状態遷移（図鑑）
			} else {
				ApproachAction();
			}
			break;
		case 2:
			ActivateWaitAI (1f);														// 一旦待つ（次回右横なぎ）
			SetActionState( 1 );														// 状態遷移（次回次回図鑑）
			SetSubActionState( 0 );														// 状態遷移（次回次回図鑑）
			SetSkillCounter( m_mobSkillCounter + 20 );
			break;
		}
	}

	// **************************************************
	private void ApproachAction()
	{
		ActivateApproachAI( 0.5f );
	}

	// **************************************************
	private void ApproachActionLong()
	{
		ActivateApproachAI(1.5f);
	}

	// **************************************************
	private void ActivateWaitOrChargeAI( float waitTime )
	{
		// ResetSkillCounter sets step 0. Callers that set a step right after this call, such as
		// steps 3 and 1, override it.
		if( m_CanCharge )
		{
			ResetSkillCounter();
			m_CanCharge = false;
		}
		else
		{
			ActivateWaitAI( waitTime );
		}
	}

	// **************************************************
	void SetInvincibleState( bool state )
	{
		if( state )
		{
			if( invincibleCondition == null )
			{
				// Built once with the table's own lifetime for this condition.
				ConditionData invincibleEffect		= ConditionTableHelper.GetConditionData( INVINCIBLE_ID );
				invincibleCondition					= ConditionController.ConditionDataToServerCondition( battleData.ObjectID, invincibleEffect, invincibleEffect.lifetime );
			}
			
			battleData.NetworkSkillCtrl.onSendConditionAdd( battleData.ObjectID, new List<battle_condition_struct>() { invincibleCondition.Value } );
		}
		else
		{
			battleData.NetworkSkillCtrl.onSendConditionRemove( battleData.ObjectID, INVINCIBLE_ID );
		}
		
		IsInvincible	= state;
		// Persists the flag for Start, with 0 meaning invincible.
		SetPrivateParam( InvincibleStateIndex, IsInvincible ? 0 : 1 );
	}

	// **************************************************
	void SetActionState( short state )
	{
		m_actState			= state;
		// Writes only the first short of slot 1, leaving the sub-step intact.
		SetPrivateParamForShort( ActStateIndex, 0, m_actState );	// アクションステートを保存
	}

	// **************************************************
	void SetSubActionState( short state )
	{
		m_subActState		= state;
		SetPrivateParamForShort( ActStateIndex, 1, m_subActState );	// サブアクションステートを保存
	}

	// **************************************************
	void SetSkillCounter ( int value )
	{
		m_mobSkillCounter	= value;
		// Stored as a short; the values used here stay near 100, well within range.
		SetPrivateParamForShort( SkillCounterIndex, 0, ( short )value );	// スキルカウンターを保存
	}

	// **************************************************
	protected override void OnDamage( uint attackerUID,  uint damage )
	{	// ダメージの蓄積に応じてHATE値を上げる.
		AddHate( attackerUID, 1 );
	}
}
