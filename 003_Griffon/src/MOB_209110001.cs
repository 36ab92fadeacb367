/*
 * Runs one monster's combat loop as a two-phase state machine: an invincible phase that attacks
 * and builds a skill counter, and a vulnerable phase that hovers until it turns invincible again.
 * OnActiveActionEnd picks the phase from IsInvincible each time an action ends, or idles when
 * there is no hate target. Action state, sub-state, skill counter and invincibility live in
 * fields. The Set* helpers also write them into private param slots, which Start reads back, so
 * state changes should go through those helpers. Entering or leaving invincibility also sends a
 * condition add or remove over the network.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GriffonData;
using Griffon.mission_protocol;

public class MOB_209110001 : AIBase
{
	/// <summary>
	/// 無敵判定開始通信エラー回避
	/// </summary>
	Nullable<battle_condition_struct> invincibleCondition;
	private enum monsterSkill : uint
    {
        _2091107 = 2091107,         //バーサークウェーブ
    }
	/// <summary> 無敵　</summary>
	const uint INVINCIBLE_ID = 3240000U;
	/// <summary>
	/// Set when the vulnerable phase ends; the first invincible-phase call spends it on a 2 s wait
	/// before any movement logic.
	/// </summary>
	bool m_waitRequest = false;
	/// <summary> 攻撃回数 </summary>
	int m_AttackCount	= 0;
	/// <summary> アクションの区切り </summary>
	const int InvincibleStateIndex = 0;
	/// <summary>
	/// Slot 1 holds two shorts: index 0 is the action state and index 1 the sub-state.
	/// </summary>
	const int ActStateIndex		= 1;
	/// <summary> 攻撃回数の管理 </summary>
	const int SkillCounterIndex	= 2;
	/// <summary>
	/// Counter value that ends the invincible phase; for example, seven close-range attacks at +20
	/// each reach 140.
	/// </summary>
	const int MobSkillCounterMax = 140;
	int m_mobSkillCounter = 0;
	/// <summary> アクションの状態 </summary>
	short m_actState = 0;
	short m_subActState = 0;
	bool m_DashFlag = false;
	/// <summary> 無敵フラグ </summary>
	bool IsInvincible = true;
	/// <summary>
	/// Start restores all four values from private params. A stored 0 in slot 0 means invincible,
	/// which matches the encoding SetInvincibleState writes.
	/// </summary>
	public override void Start()
	{
		base.Start();

		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f ,5);

		m_actState = GetPrivateParamForShort(ActStateIndex , 0);
		m_subActState = GetPrivateParamForShort(ActStateIndex , 1);

		IsInvincible = GetPrivateParam( InvincibleStateIndex ) == 0; 

		// 攻撃回数の初期化
		m_mobSkillCounter = GetPrivateParamForShort( SkillCounterIndex , 0 ) ;
	}
	public override void OnAIStart()
	{
		base.OnAIStart();

		// Sends the add or remove request that matches the restored flag, so the server condition
		// agrees with IsInvincible from the start.
		SetInvincibleState(IsInvincible);
	}


	/// <summary>
	/// 哨戒
	/// </summary>
	protected override void OnActiveActionEnd()
	{
		if(IsExistHateTarget())
		{
			if( IsInvincible )
			{
				InvincibleEnemyAttack();
			}
			else
			{
				NormalEnemyAttack();
			}
		}
		else
		{
			EnemyStandby();
		}
	}
	/// <summary>
	/// スキルカウンターリセット
	/// </summary>
	void ResetSkillCounter()
	{
		// スキルリセット
		ActivateSkillAttackAI( AISKILL.SLOT_07 );
		// カウンターリセット
		SetSkillCounter( 0 );
	}


	#region InvincibleStateMove
	/// <summary>
	/// 無敵状態のときの攻撃
	/// </summary>
	void InvincibleEnemyAttack()
	{
		// When the counter reaches 140, the monster drops invincibility, pauses 0.5 s and restarts
		// from action state 0 with the attack count cleared.
		if( IsInvincible && m_mobSkillCounter >= MobSkillCounterMax )
		{
			// 弱体化
			SetInvincibleState( false );

			// 一呼吸おく
			ActivateWaitAI(0.5f);
			m_waitRequest = false;
			m_AttackCount = 0;
			SetActionState(0);
		}
		else
		{
			// 射撃ーモーション
			if(m_AttackCount > 3)
			{
				// An attack count of 4 closes a volley. If a leader order callback is set, order 1
				// is sent and the monster waits 2 s; otherwise it waits 0.5 s. The count then
				// restarts at 0.
				if(orderActiveAction != null)
				{
					orderActiveAction(1);
					ActivateWaitAI(2f);
				}
				else
				{
					ActivateWaitAI(0.5f);
				}
				m_AttackCount = 0;
				return;
			}
			// 射撃
			if(m_AttackCount > 2)
			{
				// On the call after the third attack (count 3), skill 2091107 is fired straight
				// from the table and the count becomes 4, so the next call takes the branch above.
				ActivateSkillAttackAsIsAI( GetSkillDirect( monsterSkill._2091107 ) );
				m_AttackCount ++;
				return;
			}

			// 待機命令が生きてる時（重複防止）
			if(m_waitRequest)
			{
				// The pending wait is spent only once; clearing the flag lets later calls reach
				// the movement logic.
				ActivateWaitAI(2f);
				m_waitRequest = false;
				return;
			}
			Vector3 targetVector = GetAbsTargetVector();

			// Rolled on every call, but read only by the 6–12 m branch, where values 0–34 (35%)
			// set the dash flag.
			int rand = UnityEngine.Random.Range(0 , 100);
			switch(m_actState)
			{
				case 0:
					ActivateWaitAI(1f);

					SwitchMoveMode( MOVEMODE.IDLE );
					SwitchMoveMode( MOVEMODE.MOVE);

					SetActionState(1);
					break;
				case 1:
					// Within 3.5 m the slot depends on whether the z of the GetAbsTargetVector
					// result is below 1.8; either attack adds 20 to the counter.
					if(TargetDistance < 3.5f)
					{
						if( targetVector.z < 1.8f )
						{
							ActivateSkillAttackAI( AISKILL.SLOT_01 );//スキル:バーサーク
						}
						else
						{
							ActivateSkillAttackAI( AISKILL.SLOT_03 );//スキル:キック
						}

						SetSkillCounter( m_mobSkillCounter+20 );
						m_AttackCount ++;
					}
					else if(TargetDistance < 6f)
					{
						if( targetVector.z < 1.8f )
						{
							ActivateSkillAttackAI( AISKILL.SLOT_02 );//スキル:黒斧
						}
						else
						{
							ActivateSkillAttackAI( AISKILL.SLOT_03 );//スキル:キック
						}
						// Mid range adds only 10, so the counter rises half as fast as at close
						// range.
						SetSkillCounter( m_mobSkillCounter+10 );
						m_AttackCount ++;
					}
					//ジャンプ
					else if(TargetDistance < 12f)
					{
						// Between 6 and 12 m, with no dash flag, the monster goes to the
						// dodge-jump state 3 and may set the flag. With the flag set it goes to
						// the forward-jump state 2 instead. Either way the branch counts as an
						// attack.
						if(!m_DashFlag)
						{
							ActivateWaitAI(0.5f);
							SetActionState(3);
							if(rand < 35)
							{
								m_DashFlag = true;
							}
						}
						else
						{
							ActivateWaitAI(0.5f);
							SetActionState(2);
						}

						m_AttackCount ++;
					}
					else
					{
						if(!m_DashFlag)
						{
							ActivateWaitAI(0.5f);
							SetActionState(3);
						}
						else
						{
							ActivateWaitAI(2f);
						}
					}
					break;
				//ジャンプ前進
				case 2:
					JumpAction();
					break;
				//回避後ジャンプ
				case 3:
					DodgeAction();
					break;
				//ジャンプ後退
				case 4:
					JumpActionBack();
					break;
			}
		}
	}
	#endregion
	
	#region NormalStateMove
	/// <summary>
	/// 通常状態のときの攻撃
	/// </summary>
	void NormalEnemyAttack()
	{
		// 一旦やめる
		if(m_AttackCount >= 5)
		{
			//カウンターリセット
			ResetSkillCounter();
			// After five hover rounds the phase ends: slot 7 plays, the counter clears and
			// invincibility returns. m_waitRequest turns the first invincible-phase call into a 2
			// s wait.
			SetInvincibleState( true );
			SwitchMoveMode( MOVEMODE.IDLE );
			m_waitRequest = true;
			m_AttackCount = 0;
			SetActionState(0);
			return;
		}

		switch(m_actState)
		{
			case 0:
				ActivateWaitAI(1f);
				SetActionState(1);
				break;
			case 1:
				// Each state-1 round switches to FLY2, waits 3 s and counts one round; counts 0–4
				// run before the check above fires.
				SwitchMoveMode( MOVEMODE.FLY2 );
				ActivateWaitAI(3f);
				m_AttackCount ++;
				break;
		}
	}
	#endregion

	#region WaitAI
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
	}
	#endregion

	#region ActiveAction
	/// <summary>
	/// Forward jump in three steps driven by the sub-state. It plays SLOT_05, dashes until within 4
	/// m and strikes with SLOT_06, then waits, adds 20 to the counter, returns to state 1 and
	/// clears the dash flag.
	/// </summary>
	public void JumpAction()
	{
		switch(m_subActState)
		{
			//足モーション
			case 0:
				ActivateSkillAttackAI( AISKILL.SLOT_05 );
				SetSubActionState(1);
				break;
			//近づいて攻撃
			case 1:
				if(TargetDistance < 4f)
				{
					ActivateSkillAttackAI( AISKILL.SLOT_06 );
					SwitchMoveMode( MOVEMODE.MOVE );
					SetSubActionState(2);
				}
				else
				{
					ApproachActionLong();
					SwitchMoveMode(MOVEMODE.DASH);
				}
				break;
			case 2:
				ActivateWaitAI(1f);
				SetSkillCounter( m_mobSkillCounter + 20 );
				SetActionState(1);
				SetSubActionState(0);
				m_DashFlag = false;
				break;
		}
	}
	/// <summary>
	/// Backward jump in four steps: SLOT_05, a backwards dash for 0.8, a stop with SLOT_06, then a
	/// wait and a return to state 1. It adds nothing to the counter.
	/// </summary>
	public void JumpActionBack()
	{
		switch(m_subActState)
		{
			//足モーション
			case 0:
				ActivateSkillAttackAI( AISKILL.SLOT_05 );
				SetSubActionState(1);
				break;
			case 1:
				SwitchMoveMode( MOVEMODE.DASH );
				ActivateMoveBackwardsAI(0.8f);
				SetSubActionState(2);
				break;
			case 2:
				SwitchMoveMode( MOVEMODE.IDLE );
				ActivateSkillAttackAI( AISKILL.SLOT_06 );
				SetSubActionState(3);
				break;
			case 3:
				ActivateWaitAI(1f);
				SetActionState(1);
				SetSubActionState(0);
				break;
		}
	}
	/// <summary>
	/// Jump approach in three steps. SLOT_08 plays with FLY then DASH, the monster closes in 0.5 at
	/// a time until within 4 m and strikes with SLOT_04, then waits, returns to state 1 and adds
	/// 20.
	/// </summary>
	public void DodgeAction()
	{
		switch(m_subActState)
		{
			//ジャンプ
			case 0:
				ActivateSkillAttackAI( AISKILL.SLOT_08 );
				SwitchMoveMode( MOVEMODE.FLY );
				SwitchMoveMode(MOVEMODE.DASH);
				SetSubActionState(1);
				break;
			//近づいて攻撃
			case 1:
				if(TargetDistance < 4f)
				{
					ActivateSkillAttackAI( AISKILL.SLOT_04 );
					SwitchMoveMode( MOVEMODE.IDLE );
					SwitchMoveMode( MOVEMODE.MOVE);
					SetSubActionState(2);
				}
				else
				{
					ApproachAction();
				}
				break;
			case 2:
				ActivateWaitAI(1f);
				SetActionState(1);
				SetSubActionState(0);
				SetSkillCounter( m_mobSkillCounter + 20 );
				break;
		}
	}
	public void ApproachAction()
	{
		ActivateApproachAI(0.5f);
	}
	public void ApproachActionLong()
	{
		ActivateApproachAI(1.5f);
	}
	#endregion

	#region ConditionControl
	/// <summary>
	/// ステート処理
	/// </summary>
	void SetInvincibleState(bool state)
	{
		// Turning invincible sends an add with the cached condition; turning vulnerable sends a
		// remove by ID. In both cases the flag and slot 0 are updated, with 0 stored for
		// invincible and 1 for not.
		if(state)
		{
			if( invincibleCondition == null )
			{
				ConditionData conditionData = ConditionTableHelper.GetConditionData(INVINCIBLE_ID);
				invincibleCondition = ConditionController.ConditionDataToServerCondition( battleData.ObjectID , conditionData , conditionData.lifetime );
			}
			battleData.NetworkSkillCtrl.onSendConditionAdd( battleData.ObjectID, new List<battle_condition_struct>{ invincibleCondition.Value } );
		}
		else
		{
			battleData.NetworkSkillCtrl.onSendConditionRemove( battleData.ObjectID , INVINCIBLE_ID );
		}

		IsInvincible = state;
		SetPrivateParam(InvincibleStateIndex,IsInvincible ? 0 : 1);
	}
	void SetActionState(short state)
	{
		m_actState = state;
		SetPrivateParamForShort( ActStateIndex , 0 , m_actState );
	}
	void SetSubActionState(short state)
	{
		m_subActState = state;
		SetPrivateParamForShort( ActStateIndex , 1 , m_subActState );
	}
	void SetSkillCounter( int value )
	{
		m_mobSkillCounter = value;
		// Stored as a short. Counter checks happen before increments, so values here top out at
		// 159 (139 plus one +20 step).
		SetPrivateParamForShort( SkillCounterIndex , 0 , (short)value );
	}
	//直接スキルを使得る。
	SKILL_DATA GetSkillDirect(monsterSkill monsterSkill)
	{
		return SkillTableHelper.GetSkillData((uint)monsterSkill);
	}
	#endregion

	#region InvincibleState
	protected override void OnDamage(uint attackerUID, uint damage)
	{
		// Every hit adds a flat 1 hate, whatever the damage.
		AddHate(attackerUID, 1);
	}
	#endregion
}
