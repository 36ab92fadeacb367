/*
 * Controls a boss that runs its anger routine whenever a hate target exists: a state machine over
 * m_actionState in which m_actionCount counts attacks and two wait flags insert pauses between
 * steps. After each non-waiting step, it re-aligns on the z axis when the target is 4 or more
 * units away in z. OnDamage forces the counter state 3 at each of the 90 to 60 percent thresholds
 * and state 0 at 50 percent. OnTargetActionStart can answer a direct skill from a facing target
 * with SLOT_07 while a wait is pending.
 */
using UnityEngine;
using System;

//=============================================================================
/**
 *	MOB200130003(嘲りの魔女レジナ Lv25)
 */
//-----------------------------------------------------------------------------
public class MOB_200130003 : AIBase
{
	//==========================================================================
	/* Initializes a new instance of the <see cref="MOB_200130003"/> class.
	 */
	//--------------------------------------------------------------------------
	/** 初期化処理
	 */
	public override void Start()
	{
		base.Start();
		
		ChoiceTargetFunction = IsHatePeak;
 		AddUpdateHateForRange(1f, 5);
	 	
		// The state and m_angerFrag come from private params, replacing the field defaults;
		// m_actionCount and the wait flags restart with each Start.
		m_actionState = GetPrivateParam(ActStateIndex);
		m_angerFrag  = GetPrivateParam(ActStateIndex2);
	}
	
	//==========================================================================
	/**
	 */
	//--------------------------------------------------------------------------
	protected override void OnActiveActionEnd()
	{
		if(IsExistHateTarget()){
			EnemyAttackAnger();
		}else{
			EnemyStandby();
		}
	}
	
	//==========================================================================
	/**	攻撃(怒り)	
	 */
	//--------------------------------------------------------------------------
	public void EnemyAttackAnger()
	{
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
					// Waits until the target is within 8 units, then opens with SLOT_08 and starts
					// attacking from a zero count.
					if(TargetDistance < 8){
						//   ※殺気足場
						ActivateSkillAttackAI(AISKILL.SLOT_08);
						SetActionState(1);											// 状態変更
					
						// 攻撃回数を初期化
						m_actionCount = 0;
					}else{
						// 待つ(サークルまで待つ)
						ActivateWaitAI(UnityEngine.Random.Range(0.5F, 0.8f));
					}
					break;
					
					// 攻撃
				case 1:
					//　攻撃を３回
					if(m_actionCount < 3){
						// Three counted attacks by distance: under 3 units SLOT_03, under 5
						// SLOT_01, otherwise SLOT_02 for 60 of 100 random values and SLOT_06 for
						// the rest.
						if(TargetDistance < 3){
							//   ※ダッシュ斬り
							ActivateSkillAttackAI(AISKILL.SLOT_03);
							//   ※どのような状態でも抜ける
							m_actionCount++;
						}else if(TargetDistance < 5){
							//   ※近づいて　※いろんな方向にファングを飛ばす
							ActivateSkillAttackAI(AISKILL.SLOT_01);
							//   ※どのような状態でも抜ける
							m_actionCount++;
						}else{	
							int randVal = UnityEngine.Random.Range(0, 100);
							if(randVal < 60){
								// 位置に応じて使い分ける？
								ActivateSkillAttackAI(AISKILL.SLOT_02);
								m_actionCount++;
							}else{
								ActivateSkillAttackAI(AISKILL.SLOT_06);
								
								//   ※どのような状態でも抜ける
								m_actionCount++;
							}
						}
					// ３回なら
					}else{
						//　近づいてる
						ActivateSkillAttackAI(AISKILL.SLOT_02);
					
						// 共通のステート
						int randVal = UnityEngine.Random.Range(0, 100);	
						
						// 状態変更
						m_actionCount = 0;
						// randVal is 0 to 99: 0 to 24 gives state 3 (25 values), 25 to 74 gives
						// state 2 (50), and 75 to 99 gives state 4 (25).
						if(randVal >= 25 && randVal < 75){		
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
						//   ※はさんで
						ActivateSkillAttackAI(AISKILL.SLOT_04);
						m_actionCount++;
					}else{
						// ステートを戻す
						//   ※ディプレッション
						ActivateSkillAttackAI(AISKILL.SLOT_06);		
						
						SetActionState(1);											// 状態変更
						// 攻撃をリセット
						m_actionCount = 0;
						
						// カウンターが完了したら
						m_waitRequest = true;
					}
					break;
					
					// 反撃
				case 3:
					//   ※ダッシュ斬り
					ActivateSkillAttackAI(AISKILL.SLOT_03);
					// The counter state is a single SLOT_03; it re-arms the counter and queues a
					// wait.
					SetActionState(1);											// 状態変更	
					m_counterFrag = false;										// カウンターを可能状態に戻す
					m_waitRequest = true;
					break;
					
					// 反撃中
				case 4:
					//　攻撃を２回
					if(m_actionCount < 1){
						// Two SLOT_02 uses, then state 1 with the counter re-armed.
						ActivateSkillAttackAI(AISKILL.SLOT_02);					// はさんで...
						m_actionCount++;
					}else{
						// ステートを戻す
						//   ※はさんでスライド
						ActivateSkillAttackAI(AISKILL.SLOT_02);					// はさんで...
						m_actionCount = 0;
						SetActionState(1);											// 状態変更
						m_counterFrag = false;									// カウンターを可能状態に戻す
					}
					break;
			}
		
			// This check runs after the state step in the same call but not after a wait step, and
			// it reads the target's cached z position.
			UnityEngine.Vector3 pos = GetMyPosition();
		
			// Ｚがターゲットと4以上離れていたら軸を合わせる
			if(Mathf.Abs(pos.z - TargetObject.CachedTransform.position.z) >= 4.0f){
				ActivateAlignAxisZAI();
			}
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
	 *	反撃
	 */
	//--------------------------------------------------------------------------
	protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
	{
		// 向かい合っているオブジェクトならば
		if(!m_counterFrag && IsConfrontTarget()){
			// Requires an unused counter, a facing target, a pending wait and a DIRECT skill; the
			// wait flags stay set.
			if((m_waitRequest || m_waitRequest2)){
					if(skill.skillType == Solleren.Griffon.Network.SKILL_ACTION_TYPE.DIRECT
					  ){
				
					ActivateSkillAttackAI(AISKILL.SLOT_07);
					m_counterFrag = true;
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
	
		// At most one threshold is taken per hit, lowest first: a hit from 95 to 45 percent takes
		// only the 50 flag, which sets anger and returns to state 0 for the SLOT_08 opener. Later
		// hits then take the 60 to 90 flags one at a time, each forcing state 3.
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
		SetPrivateParam(ActStateIndex, m_actionState);
	}
	
	void AngerFrag(int state)
	{
		m_angerFrag = state;
		SetPrivateParam(ActStateIndex2, m_angerFrag);
	}
	
	//==========================================================================
	/** Members
	 */
	//--------------------------------------------------------------------------
	bool 				 	m_waitRequest = false;
	bool 				 	m_waitRequest2 = false;
	int						m_angerFrag = 1;								// 怒り状態かどうか
	
	// 現在のステート
	int     				m_actionState = 0;
	
	// 攻撃回数
	int     				m_actionCount = 0;
	
	// 背後からダッシュを使われないように
	bool					m_counterFrag = false;
	
	// HP制御
	bool 					m_restHp90 = false;
	bool 					m_restHp80 = false;
	bool 					m_restHp70 = false;
	bool 					m_restHp60 = false;
	bool 					m_restHp50 = false;
	
	const int				ActStateIndex = 0;
	const int				ActStateIndex2 = 1;
}
