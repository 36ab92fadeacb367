/*
 * Controls a boss with a normal and an anger routine, chosen by m_angerFlag, each a numbered state
 * machine over m_actionState in which m_actionCount counts attacks within a state. The state and
 * anger flag are mirrored into private params by their setters and read back in Start, while
 * counts and wait flags are not. OnDamage moves the machine to the counter state 3 at each HP
 * threshold and switches to anger at 50 percent. OnTargetActionStart can answer a direct skill
 * with SLOT_07 while a wait is pending; further counters are then blocked until a state path
 * clears m_counterFlag.
 */
using UnityEngine;
using System;

//=============================================================================
/**
 *	MOB200130002(嘲りの魔女レジナ Lv10)
 */
//-----------------------------------------------------------------------------
public class MOB_200130002 : AIBase
{
	//==========================================================================
	/* Initializes a new instance of the <see cref="MOB_200130002"/> class.
	 */
	//--------------------------------------------------------------------------
	/** 初期化処理
	 */
	public override void Start()
	{
		base.Start();
		
		ChoiceTargetFunction = IsHatePeak;
 		AddUpdateHateForRange(1f, 5);
	 	
		// Restores the state and anger flag stored through SetActionState and AngerFrag;
		// m_actionCount restarts at 0.
		m_actionState = GetPrivateParam(ActStateIndex);
		m_angerFlag  = GetPrivateParam(ActStateIndex2);
	}
	
	//==========================================================================
	/**
	 */
	//--------------------------------------------------------------------------
	protected override void OnActiveActionEnd()
	{
		// 通常時
		if(m_angerFlag == 0){
			EnemyAttackNormal();
		}else{
			EnemyAttackAnger();
		}
	}
	
	//==========================================================================
	/**	攻撃(通常時)	
	 */
	//--------------------------------------------------------------------------
	public void EnemyAttackNormal()
	{
		// A step that sets m_waitRequest (1.5 to 2.5 s) or m_waitRequest2 (0.6 to 1 s) gets that
		// pause on the next call before the state machine advances, and these pauses are also the
		// window in which OnTargetActionStart may counter.
		if(m_waitRequest){
			ActivateWaitAI(UnityEngine.Random.Range(1.5F, 2.5f));
			m_waitRequest = false;
		}else if(m_waitRequest2){
			ActivateWaitAI(UnityEngine.Random.Range(0.6F, 1f));
			m_waitRequest2 = false;
		}else {
				
			// ランダムステップ
			switch (m_actionState){
					
					// 近づいて
			case 0:
				// Waits in short steps until the target is within 15 units, then runs with SLOT_05
				// and starts attacking.
				if(TargetDistance < 15){									
					ActivateSkillAttackAI(AISKILL.SLOT_05);						// 走る
					SetActionState(1);											// 状態変更
				}else{
					ActivateWaitAI(UnityEngine.Random.Range(0.2F, 0.5f));		// 待つ
				}
				break;
					
					
					// 攻撃
			case 1:
				//　攻撃を３回
				if(m_actionCount <= 3){
					// m_actionCount <= 3 allows four counted attacks (counts 0 to 3); the
					// keep-range and out-of-range waits do not count, so this state can last
					// longer than four calls.
					if(TargetDistance < 2.5){
						//   ※ダッシュ斬り
						ActivateSkillAttackAI(AISKILL.SLOT_04);
						//   ※どのような状態でも抜ける
						m_actionCount++;

					}else if(TargetDistance < 8){
						if(Probability(20)){
							//   ※ダッシュ斬り
							ActivateSkillAttackAI(AISKILL.SLOT_04);
							m_waitRequest = true;
						}else{
							// ターゲットが側面なら
							ActivateSkillAttackAI(AISKILL.SLOT_01);
							m_waitRequest2 = true;
						}
						//   ※どのような状態でも抜ける
						m_actionCount++;
					}else if(TargetDistance < 12){
						// Between 8 and 12 units, SLOT_02 fires only when GetAbsTargetVector().z
						// is below 1.5; otherwise a keep-range action is set directly.
						if(GetAbsTargetVector().z < 1.5f){	
							// ターゲットと向かい合っているとき
							//   ※剣で引き裂いて、さらに.......
							ActivateSkillAttackAI(AISKILL.SLOT_02);						
							m_waitRequest = true;
							
							//   ※どのような状態でも抜ける
							m_actionCount++;
						}else{
							SetActiveAction(new AIKeepRange(0, 1.0f, false, UnityEngine.Random.Range(1f, 1.5f)));
						}
						
					}else{
						ActivateWaitAI(UnityEngine.Random.Range(0.2F, 0.5f));
					}
				// ３回なら待機
				}else{
					ActivateWaitAI(UnityEngine.Random.Range(0.2F, 0.5f));		// 待つ
					// 攻撃をリセット
					m_actionCount = 0;
					// Finishing a round of attacks also re-arms the counter.
					m_counterFlag = false;										// カウンターを可能状態に戻す
					SetActionState(2);											// 状態変更
				}
				break;

				// 連続攻撃
			case 2:
				// One SLOT_02, then a long wait and a return to state 1.
				if(m_actionCount < 1){
					//   ※ファントム　ドライブ　※上でも下でも維持する
					ActivateSkillAttackAI(AISKILL.SLOT_02);
					m_actionCount++;
				}else{
					ActivateWaitAI(UnityEngine.Random.Range(1.0f, 2.5f));		// 待つ
					// 攻撃をリセット
					m_actionCount = 0;
					SetActionState(1);											// 状態変更
				}
				
				break;

				// 反撃
			case 3:
				// OnDamage enters this state with m_actionCount reset: SLOT_04 fires first, then
				// SLOT_06 and a move to state 4.
				if(m_actionCount == 0){
					// ステートを戻す
					//   ※ダッシュ斬り
					ActivateSkillAttackAI(AISKILL.SLOT_04);
					m_actionCount++;
				}else{
					// ステートを戻す
					//   ※浮遊結界
					ActivateSkillAttackAI(AISKILL.SLOT_06);	
				
					SetActionState(4);											// 状態変更
					// 攻撃をリセット
					m_actionCount = 0;
				}
				break;
			
				// 反撃中
			case 4:
				// State 4 only waits, then resumes attacking and re-arms the counter.
				ActivateWaitAI(UnityEngine.Random.Range(2f, 2.5f));			// 待つ
				SetActionState(1);											// 状態変更			
				m_counterFlag = false;										// カウンターを可能状態に戻す
				break;
			}
		}
	}
	
	//==========================================================================
	/**	攻撃(怒り)	
	 */
	//--------------------------------------------------------------------------
	public void EnemyAttackAnger()
	{
		// Anger-mode waits are shorter than those in the normal routine.
		if(m_waitRequest){
			ActivateWaitAI(UnityEngine.Random.Range(0.5F, 0.8f));
			m_waitRequest = false;
		}else if(m_waitRequest2){
			ActivateWaitAI(UnityEngine.Random.Range(0.2F, 0.5f));
			m_waitRequest2 = false;
		}else {
			
			// ランダムステップ
			switch (m_actionState){
					
					// 近づいて
				case 0:
					//   ※有効範囲に入ったとき？で殺気強
					ActivateSkillAttackAI(AISKILL.SLOT_08);
					// OnDamage sets state 0 at the 50 percent threshold, so the first anger action
					// is always SLOT_08.
					SetActionState(1);											// 状態変更
					
					// 攻撃回数を初期化
					m_actionCount = 0;
					break;
					
					// 攻撃
				case 1:
					//　攻撃を３回
					if(m_actionCount < 3){
						// Three counted attacks (counts 0 to 2) are chosen by distance: under 3
						// units SLOT_03, under 6 SLOT_01, otherwise SLOT_02 for 60 of 100 random
						// values and SLOT_03 for the rest.
						if(TargetDistance < 3){
							//   ※ダッシュ斬り
							ActivateSkillAttackAI(AISKILL.SLOT_03);
							//   ※どのような状態でも抜ける
							m_actionCount++;
						}else if(TargetDistance < 6){
							//   ※いろんな方向にファングを飛ばす
							ActivateSkillAttackAI(AISKILL.SLOT_01);
							//   ※どのような状態でも抜ける
							m_actionCount++;
						}else{	
							int randVal = UnityEngine.Random.Range(0, 100);
							if(randVal < 60){
								ActivateSkillAttackAI(AISKILL.SLOT_02);
								m_actionCount++;
							}else{
								ActivateSkillAttackAI(AISKILL.SLOT_03);
								m_actionCount++;
							}
						}

						// ３回なら
					}else{
						//　ファングを散らしながら、......
						ActivateSkillAttackAI(AISKILL.SLOT_01);
						
						// 共通のステート
						int randVal = UnityEngine.Random.Range(0, 100);	
						
						// 状態変更
						m_actionCount = 0;
						// randVal is 0 to 99: 0 to 24 gives state 3 (25 values), 25 to 64 gives
						// state 2 (40), and 65 to 99 gives state 4 (35).
						if(randVal >= 25 && randVal < 65){		
							// 攻撃をリセット
							SetActionState(2);										
						}else if(randVal < 25){
							SetActionState(3);			
						}else{
							SetActionState(4);		
						}
					}
					break;
					
					// 連続攻撃
				case 2:
					// SLOT_04 fires first, then SLOT_06, and the machine returns to state 1 with a
					// wait queued.
					if(m_actionCount == 0){
						// ステートを戻す
						//   ※ダッシュ斬り
						ActivateSkillAttackAI(AISKILL.SLOT_04);
						m_actionCount++;
					}else{
						// ステートを戻す
						//   ※浮遊結界
						ActivateSkillAttackAI(AISKILL.SLOT_06);	
						
						SetActionState(1);											// 状態変更
						// 攻撃をリセット
						m_actionCount = 0;
					
						m_waitRequest = true;
					}
					break;
					
					// 反撃
				case 3:
					//   ※ダッシュ斬り
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					// In anger mode the counter state is a single SLOT_03 followed by a wait.
					SetActionState(1);											// 状態変更	
					m_counterFlag = false;										// カウンターを可能状態に戻す
					m_waitRequest = true;
					break;
					
					// 反撃中
				case 4:
					//　攻撃を２回
					if(m_actionCount < 1){
						// Two SLOT_02 uses over two calls, then a return to state 1.
						ActivateSkillAttackAI(AISKILL.SLOT_02);					// はさんで...
						m_actionCount++;
					}else{
						// ステートを戻す
						//   ※はさんでスライド
						ActivateSkillAttackAI(AISKILL.SLOT_02);					// はさんでスライド	
					
						m_actionCount = 0;
						m_counterFlag = false;									// カウンターを可能状態に戻す
						SetActionState(1);										// 状態変更
					}
					
					break;
				}
		}
	}
	
	//==========================================================================
	/**
	 *	イリュージョン封印
	 */
	//--------------------------------------------------------------------------
	protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
	{
		// 向かい合っているオブジェクトならば
		if(!m_counterFlag && IsConfrontTarget()){
			// The counter needs all of these: an unused counter, a facing target, a pending wait
			// and a DIRECT skill. It fires SLOT_07 without clearing the wait flags, so the pending
			// wait still follows.
			if((m_waitRequest || m_waitRequest2)){
					if(skill.skillType == Solleren.Griffon.Network.SKILL_ACTION_TYPE.DIRECT
					  ){
				
					ActivateSkillAttackAI(AISKILL.SLOT_07);
					m_counterFlag = true;
				}
			}
		}
	}
	
	//==========================================================================
	/**	ダメージ
	  */
	//--------------------------------------------------------------------------
	protected override void OnDamage(uint attackerUID, uint damage, GriffonData.SKILL_ACTION_DATA skill)
	{
		AddHate(attackerUID, (int)damage);		
		
		// The else-if chain takes at most one threshold per hit, lowest first: a hit from 95 to 45
		// percent only switches to anger, and each later hit then takes one of the 60 to 90 flags,
		// each forcing state 3 again.
		if(!m_restHp50 && GetHpRateForAddDamage(damage) <= 50){
			m_restHp50 = true;
			AngerFrag(1);						
			SetActionState(0);					// 状態変更
		}else if(!m_restHp60 && GetHpRateForAddDamage(damage) <= 60){
			m_restHp60 = true;
			SetActionState(3);					// 反撃
			m_actionCount = 0;
		}else if(!m_restHp70 && GetHpRateForAddDamage(damage) <= 70){
			m_restHp70 = true;
			SetActionState(3);					// 反撃
			m_actionCount = 0;
		}else if(!m_restHp80 && GetHpRateForAddDamage(damage) <= 80){
			m_restHp80 = true;
			SetActionState(3);					// 反撃
			m_actionCount = 0;
		}else if(!m_restHp90 && GetHpRateForAddDamage(damage) <= 90){
			m_restHp90 = true;
			SetActionState(3);					// 反撃
			m_actionCount = 0;
		}
	}
	
	// 行動ステート
	void SetActionState(int state)
	{
		m_actionState = state;
		// Persists the state so Start can restore it.
		SetPrivateParam(ActStateIndex, m_actionState);
	}
	
	void AngerFrag(int state)
	{
		m_angerFlag = state;
		SetPrivateParam(ActStateIndex2, m_angerFlag);
	}
	
	//==========================================================================
	/** Members
	 */
	//--------------------------------------------------------------------------
	bool 				 	m_waitRequest = false;
	bool 				 	m_waitRequest2 = false;
	int						m_angerFlag = 0;								// 怒り状態かどうか
	
	// 現在のステート
	int     				m_actionState = 0;
	
	// 攻撃回数
	int     				m_actionCount = 0;
	
	// 背後からダッシュを使われないように
	bool					m_counterFlag = false;
	
	// HP制御
	bool 					m_restHp90 = false;
	bool 					m_restHp80 = false;
	bool 					m_restHp70 = false;
	bool 					m_restHp60 = false;
	bool 					m_restHp50 = false;
	
	const int				ActStateIndex = 0;
	const int				ActStateIndex2 = 1;
}
