/*
 * Controls a boss that fights in a normal mode until damage brings its HP to 50 percent or below,
 * then switches for good to an anchor mode with its own attack routine. OnDamage only raises
 * flags, and EnemyAttack and EnemyAttack_anchorMode consume them the next time an active action
 * ends. Both routines use pending-wait flags, so an attack is followed by a pause on the next
 * call. OnTargetActionStart can answer a direct skill from a facing target with SLOT_07 whenever
 * the floating barrier flag is not set.
 */
using UnityEngine;
using System;

//=============================================================================
/**
 *	MOB_200130001(嘲りの魔女レジナ Lv5)
 */
//-----------------------------------------------------------------------------
public class MOB_200130001 : AIBase
{
	//==========================================================================
	/* Initializes a new instance of the <see cref="MOB_200130001"/> class.
	 */
	//--------------------------------------------------------------------------
	/** 初期化処理
	 */
	public override void Start()
	{
		base.Start();
		
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(0.5f, 5);
	}
	
	//==========================================================================
	/** 
	 */
	//--------------------------------------------------------------------------
	protected override void OnActiveActionEnd()
	{
		if(IsExistHateTarget()){
			// Only EnemyAttack sets m_anchorMode, when it handles m_anchorAction, so the switch
			// happens on the first non-waiting call after the 50 percent threshold.
			if(m_anchorMode){
				EnemyAttack_anchorMode();
			}else{
				EnemyAttack();
			}
		}else{
			EnemyStandby();
		}
	}
	
	//==========================================================================
	/**	攻撃
	  */
	//--------------------------------------------------------------------------
	protected override void EnemyAttack()
	{
		// The two wait flags are checked before anything else: the 3 to 4.5 second wait follows
		// attacks, and the shorter wait follows backing off.
		if(m_waitRequest){
			ActivateWaitAI(UnityEngine.Random.Range(3f, 4.5f));
			m_waitRequest = false;
		}else if(m_waitRequest2){
			ActivateWaitAI(UnityEngine.Random.Range(0.5F, 1f));
			m_waitRequest2 = false;
		}else {
				
			// 位置　
			Vector3 pos = GetMyPosition();
			
			// アンカー状態じゃない時 
			if(!m_anchorAction){
				// 浮遊結界
				if(m_magicFly){
					// After a barrier is cast, the next call is a wait that clears m_magicFly,
					// which also reopens the counter in OnTargetActionStart.
					ActivateWaitAI(UnityEngine.Random.Range(1.5F, 2.5f));
					m_magicFly = false;
				}
				// 左サイドに来たらジャンプ
				else if(pos.x < -20){
					// Near the left side (x below -20), the jump takes priority over the HP and
					// distance checks.
					ActivateSkillAttackAI(AISKILL.SLOT_03);							
					m_waitRequest = true;
					
				}
				// ＨＰ１０
				else if(m_hpFrag10){
					// One barrier is cast per HP threshold flag raised in OnDamage.
					ActivateSkillAttackAI(AISKILL.SLOT_06);                // 浮遊結界を出す
					m_magicFly = true;												// 浮遊結界開始フラグ
					m_hpFrag10 = false;
				}				
				// 浮遊結界を出す
				else if(m_waitFrag){
					// 浮遊結界を出す
					ActivateSkillAttackAI(AISKILL.SLOT_06);
					m_magicFly = true;												// 浮遊結界開始フラグ
					m_waitFrag = false;
				}else if(TargetDistance < 8){
					
					// Close range runs a cycle: back off to 10 units once, then attack until
					// m_attackCount passes 2 (three SLOT_01 or SLOT_02 uses), then wait and clear
					// m_leaveFrag so the next close encounter backs off again. m_leaveFrag starts
					// true, so the first encounter attacks without backing off.
					if(!m_leaveFrag){
						// ある程度離れる
						ActivateKeepRangeAI(10f, 0.5F, true, UnityEngine.Random.Range(1.5F, 2.6f));
						m_waitRequest2 = true;
						m_leaveFrag = true;
					}else if(m_attackCount > 2){
						// 待機する
						ActivateWaitAI(UnityEngine.Random.Range(1f, 1.5f));
						m_leaveFrag = false;
						m_attackCount = 0;
					}else if(UnityEngine.Random.Range(0, 100) <= 50){
						ActivateSkillAttackAI(AISKILL.SLOT_01);
						m_waitRequest = true;
						m_attackCount++;
					}else{
						ActivateSkillAttackAI(AISKILL.SLOT_02);
						m_waitRequest = true;
						m_attackCount++;
					}
					
					
				}else{
					// 待機する
					ActivateWaitAI(UnityEngine.Random.Range(1f, 1.5f));
				}
			}
			// アンカー状態
			else if(m_anchorAction){
				// アンカーへ
				ActivateSkillAttackAI(AISKILL.SLOT_08);									//    ※攻撃は食らわないが、モーションが入るように
				// From here on, OnActiveActionEnd routes to EnemyAttack_anchorMode, and the flags
				// reset below do not carry normal-mode leftovers into it.
				m_anchorMode = true;
				
				m_waitRequest = false;
				m_magicFly = false;
				m_leaveFrag = false;
				m_hpFrag10 = false;
				m_attackCount = 0;
			}else{
				// 待機する
				ActivateWaitAI(UnityEngine.Random.Range(1f, 1.5f));
			}
		}
	}
	
	//==========================================================================
	/**	攻撃	
	 */
	//--------------------------------------------------------------------------
	public void EnemyAttack_anchorMode()
	{
		// A pending wait in anchor mode is only 0.2 seconds, and the method returns right after
		// issuing it.
		if(m_waitRequest){
			ActivateWaitAI(0.2f);
			m_waitRequest = false;
			return;
		}
			
			// 位置　
			Vector3 pos = GetMyPosition();
			
			// 浮遊結界
			if(m_magicFly){
				m_magicFly = false;
				ActivateWaitAI(UnityEngine.Random.Range(0.5F, 1f));
			}
			// ある程度離れる
			else if(m_leaveFrag){
					// Backs off to 8 units and queues a wait for the next call.
					ActivateKeepRangeAI(8f, 0.5F, true, UnityEngine.Random.Range(1.2F, 1.6f));
					m_leaveFrag = false;
					m_waitRequest = true;
			}
			
			// 左サイドに来たらジャンプ
			else if(pos.x < -20){
				ActivateSkillAttackAI(AISKILL.SLOT_03);
			}
			// プレイヤーとの距離がそこまでの時
			else if(TargetDistance < 5.5f){
				
				// At close range the boss first casts a barrier, then uses SLOT_01 or SLOT_02
				// until m_magicflyCont exceeds 3 (four attacks), then waits, which resets the
				// cycle and allows another dash.
				if(!m_magicFly2){
					ActivateSkillAttackAI(AISKILL.SLOT_06);								// 浮遊結界を出す
					m_magicFly = true;													// 浮遊結界開始フラグ
					m_magicFly2 = true;	
					
				}else if(m_magicflyCont > 3){
					// 待機する
					ActivateWaitAI(UnityEngine.Random.Range(0.3f, 0.5f));
					m_magicFly2 = false;
					m_dashAttack = false;
					m_magicflyCont = 0;
					
				}else if(UnityEngine.Random.Range(0, 100) <= 50){
					ActivateSkillAttackAI(AISKILL.SLOT_01);
					m_magicflyCont++;
					m_waitRequest = true;
				}else{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_magicflyCont++;
					m_waitRequest = true;
				}
			}else if(!m_dashAttack && TargetDistance < 10.5f){
				ActivateSkillAttackAI(AISKILL.SLOT_03);
				m_dashAttack = true;
				
				m_waitRequest = true;


				// ある程度離れるを発動させない
				m_leaveFrag = true;
			}else if(TargetDistance < 10.5f){

				// This is true for 71 of the 100 values 0 to 99, so SLOT_02 is picked more often
				// than a barrier.
				if(UnityEngine.Random.Range(0, 100) <= 70){
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}else{
					ActivateSkillAttackAI(AISKILL.SLOT_06);								// 浮遊結界を出す
					m_magicFly = true;													// 浮遊結界開始フラグ
				}
			}else{
				// 待機する
				ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.5f));
			}
	}
	
	//==========================================================================
	/**
	 *	イリュージョン封印
	 */
	//--------------------------------------------------------------------------
	protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
	{
		// IsConfrontTarget is evaluated once for logging and again for the counter check below.
		if(IsConfrontTarget()){
			Logger.Debug("**********Confront**********");
		}else{
			Logger.Debug("**********Unconfront**********");
		}
		
		// 向かい合っているオブジェクトならば
		if(IsConfrontTarget() && !m_magicFly && 
			skill.skillType == Solleren.Griffon.Network.SKILL_ACTION_TYPE.DIRECT){
			// No counter fires while m_magicFly is set, that is, between casting a barrier and the
			// wait that follows it.
			ActivateSkillAttackAI(AISKILL.SLOT_07);
		}
	}
	
	
	//==========================================================================
	/* Enemies the standby.
	 */
	//--------------------------------------------------------------------------
	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8F, 1f));
	}
	
	//==========================================================================
	/**	
	  * m_anchorAction
	  * m_hpFrag10
	  */
	//--------------------------------------------------------------------------
	protected override void OnDamage(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		
		AddHate(attackerUID, (int)damage);
	
		// The else-if chain takes at most one threshold per hit, lowest first: a hit from 95 to 45
		// percent sets only m_restHp50, and later hits then take the 60, 70, 80 and 90 flags one
		// at a time, each raising m_hpFrag10.
		if(!m_restHp50 && GetHpRateForAddDamage(damage) <= 50){
			m_restHp50 = true;
			m_anchorAction = true;
		}else if(!m_restHp60 && GetHpRateForAddDamage(damage) <= 60){
			m_restHp60 = true;
			m_hpFrag10 = true;			
		}else if(!m_restHp70 && GetHpRateForAddDamage(damage) <= 70){
			m_restHp70 = true;
			m_hpFrag10 = true;
		}else if(!m_restHp80 && GetHpRateForAddDamage(damage) <= 80){
			m_restHp80 = true;
			m_hpFrag10 = true;
		}else if(!m_restHp90 && GetHpRateForAddDamage(damage) <= 90){
			m_restHp90 = true;
			m_hpFrag10 = true;
		}
	}
	
	//==========================================================================
	/** Members
	 */
	//--------------------------------------------------------------------------
	bool				 	 m_anchorAction = false;								// アンカー状態になる
	bool				 	 m_anchorMode = false;									// アンカー状態中
	bool				 	 m_magicFly = false;
	bool					 m_magicFly2 = false;
	int					 	 m_magicflyCont = 0;
	bool    		 		 m_leaveFrag = true;
	bool 					 m_waitRequest = false;
	bool 					 m_waitRequest2 = false;
	bool 					 m_waitFrag = false;
	bool 					 m_hpFrag10 = false;
	int					 	 m_attackCount = 0;
	bool						 m_dashAttack = false;								// ダッシュアタックフラグ
	bool 					 m_restHp90 = false;
	bool 					 m_restHp80 = false;
	bool 					 m_restHp70 = false;
	bool 					 m_restHp60 = false;
	bool 					 m_restHp50 = false;
}
