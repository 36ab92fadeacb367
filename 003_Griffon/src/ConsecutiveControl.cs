/*
 * Drives a normal-attack combo as a small state machine whose current step is the m_updateState
 * delegate, run once per call to UpdateState. Setup must run first to fill the per-hit timing
 * table and fetch the battle data, state controller and action controller. Restart then enters
 * Init, which resets the combo and hands over to JudgeNextAttack. JudgeNextAttack requests the
 * attack state for the current hit and switches to AttackObservation, which watches the button
 * inside each hit's input window and, once the continuation delay passes, advances to the next hit
 * and loops back. requestEndState clears the delegate, which IsDone reports.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Griffon.ObjectState;
using Game.UserInput;



public class ConsecutiveControl
{
	/// <summary>
	/// Upper bound on hits per combo, and also the offset from a normal-attack skill slot to its Ex
	/// counterpart: hit 0 uses slot 0, or slot 5 for Ex.
	/// </summary>
	const byte	MAX_CONT_ATTACK = 5;

	//通常攻撃状態
	protected delegate void ObjectStateHandler(GameObject ctrlObject, float delta);

	private event ObjectStateHandler m_updateState;
	byte		m_nowAttackIndex;
	/// <summary>
	/// Time since the current hit started. It advances only outside hit stop and is reset to zero
	/// when the combo moves to the next hit.
	/// </summary>
	float		m_elapsedTime;					//攻撃をためる時間
	bool		m_isAttackContinuation;			//攻撃を継続する（連続単発攻撃状態か）

	ObjectStateController m_stateCtrl;

	System.Collections.Generic.List<ATTACK_PARAMETER> m_attackParams = new System.Collections.Generic.List<ATTACK_PARAMETER>();

	PlayerBattleData	m_battleData;
	ActionController	actionCtrl;

	//--常時利用変数（クラスに依存）
	public System.Collections.Generic.List< ContinuousAction>	m_continuousList;

	bool IsExNormalAttack { get; set; }

	ACTION_BUTTON m_actionButton;
	ACTION_BUTTON m_LastActionButton;

	/// <summary>
	/// The setter keeps the previous value in m_LastActionButton, so it must be assigned once per
	/// input update for the edge checks below to see a single update's change.
	/// </summary>
	public ACTION_BUTTON ActionButton 
	{ 
		get { return m_actionButton; }
		set
		{
			m_LastActionButton = m_actionButton;
			m_actionButton = value;
		}
	}
	
	/// <summary>
	/// True only on the assignment where the NORMAL bit goes from clear to set. IsAttackButtonUp is
	/// the reverse, while Press and Release test only the current value.
	/// </summary>
	bool IsAttackButtonDown() {
		if( ((m_LastActionButton & ACTION_BUTTON.NORMAL) == 0) &&
		   ((m_actionButton & ACTION_BUTTON.NORMAL) != 0) ) 
		{		
			return true; }
		return false;	
	}

	bool IsAttackButtonUp() {
		if( ((m_LastActionButton & ACTION_BUTTON.NORMAL) != 0) &&
		   ((m_actionButton & ACTION_BUTTON.NORMAL) == 0) ) { return true; }
		return false;	
	}

	bool IsAttackButtonPress() { return 
			( (m_actionButton & ACTION_BUTTON.NORMAL) == 0 ? false : true ); }

	bool IsAttackButtonRelease() { return 
			( (m_actionButton & ACTION_BUTTON.NORMAL) == 0 ? true : false ); }

	struct ATTACK_PARAMETER
	{
		public float inputStartTime;
		public float inputLimitTime;
		public float attackStartTime;
		public float attackLimitTime;
		public float attackContinuationTime;

		public ATTACK_PARAMETER(float _inputStartTime, float _inputLimitTime, float _attackStartTime, float _attackLimitTime, float _attackContinuationTime)
		{
			inputStartTime = _inputStartTime;
			inputLimitTime = _inputLimitTime;
			attackStartTime = _attackStartTime;
			attackLimitTime = _attackLimitTime;
			attackContinuationTime = _attackContinuationTime;
		}
	}

	//****************************************************************************
	//ファイルロード
	//****************************************************************************
	public void LoadAvatarContinuousFile(int modelType, int weaponType, int jobType)
	{
		// Builds the path from zero-padded numbers, so modelType 1, weaponType 2 and jobType 3
		// give Action/001/CON_00102003.
		string s = string.Format("Action/{0:d3}/CON_{0:d3}_{1:d2}{2:d3}",modelType, weaponType, jobType);
		Logger.Debug( "==============Data:" + s );
		
		// 人用
		ContinuousDataLoader l = new ContinuousDataLoader();
		m_continuousList = l.LoadCSVContinuousActionObject( s );
		// If the load fails the list stays null, and GetContinuousData then returns null for every
		// id.
		if( m_continuousList == null ) { Logger.Error( "ContinuousFile not found : "+s ); }
	}

	/// <summary>
	/// Linear search that returns the first entry whose continuousID matches, or null.
	/// </summary>
	public ContinuousAction GetContinuousData( uint id )
	{
		if( m_continuousList == null ) { return null; }

		foreach( ContinuousAction action in m_continuousList )
		{
			if( action.continuousID == id ) { return action; }
		}
		return null;
	}


	//****************************************************************************
	//コンボ設定
	//****************************************************************************
	public void Setup(GameObject ctrlObject)
	{
		// Entry 1 supplies one timing row per hit. Without it, three built-in rows are used. Each
		// call appends to m_attackParams rather than replacing it.
		ContinuousAction	action = GetContinuousData(1);
		if( action != null )
		{
			foreach( ContinuousParam p in action.list_ContinuousParam )
			{
				m_attackParams.Add(new ATTACK_PARAMETER(p.inputStartTime, p.inputTime, 0.3f, 0.6f, p.directInputTime));
			}
		}
		else
		{
			m_attackParams.Add(new ATTACK_PARAMETER(0.3f, 1.8f, 0.3f, 0.6f, 0.5f));
			m_attackParams.Add(new ATTACK_PARAMETER(0.3f, 1.8f, 0.3f, 0.6f, 0.5f));
			m_attackParams.Add(new ATTACK_PARAMETER(0.0f, 1.0f, 0.3f, 0.6f, 0.5f));
		}


		{
			// Every state function uses these references, so Setup has to run before Restart and
			// UpdateState.
			m_battleData = ctrlObject.GetComponent<PlayerBattleData>();
			m_stateCtrl = m_battleData.StateCtrl;
			actionCtrl = m_battleData.ActionCtrl;
		}
	}

	//****************************************************************************
	//コンボ再開
	//****************************************************************************
	public void Restart()
	{
		SetUpdateFunction(new ObjectStateHandler(Init));
	}

	//****************************************************************************
	//アップデート関数の設定
	//****************************************************************************
	protected void SetUpdateFunction(ObjectStateHandler updateFunc)
	{
		m_updateState = updateFunc;
	}

	//****************************************************************************
	//終了フラグ設定
	//****************************************************************************
	protected void requestEndState()
	{
		m_updateState = null;
		m_nowAttackIndex = 0;
		IsExNormalAttack = false;
	}

	//****************************************************************************
	//終了フラグ確認
	//****************************************************************************
	public bool IsDone()
	{
		return (m_updateState == null);
	}

	//****************************************************************************
	//アップデート状態関数
	//****************************************************************************
	public void UpdateState(GameObject ctrlObject, float delta)
	{
		if (m_updateState != null)
		{
			m_updateState(ctrlObject, delta);
		}
	}

	//****************************************************************************
	//通常攻撃開始
	//****************************************************************************
	private void StartAttack()
	{
		// カットイン演出中は入力処理はしない
		if( actionCtrl.IsNowHitStopping ) return;

		// The hit-stop return above leaves the state unchanged, so JudgeNextAttack retries
		// StartAttack on the next update. The Ex choice is made only on the first hit and kept for
		// the rest of the combo. Example: with effectValue 50, PercentageHP 80 selects the Ex
		// skills and PercentageHP 40 does not.
		if( m_battleData.ExNormalSkillParam != null && m_nowAttackIndex == 0 ) 
		{
			IsExNormalAttack =
				m_battleData.ExNormalSkillParam.prefixGroup == Solleren.Griffon.Network.PREFIX_GROUP.MORE_ATTACK_ON_PERCENT_LESS_HP &&
				m_battleData.PercentageHP > (int)m_battleData.ExNormalSkillParam.effectValue;
		}

		// The state must be requested before switching to AttackObservation, because
		// AttackObservation ends the combo as soon as the active state is not NML_ATK.
		m_stateCtrl.RequestState(OBJECT_STATE.NML_ATK,  new SkillExtend(GetNormalAttackSkill().GetSkillData()));		
		SetUpdateFunction(new ObjectStateHandler(AttackObservation));
	}

	BattleSkillParam GetNormalAttackSkill()
	{
		if( IsExNormalAttack )
		{
			// Ex skills sit MAX_CONT_ATTACK slots above the normal ones, so Ex hit 2 reads slot 7.
			return m_battleData.GetSkill( m_nowAttackIndex + (uint)MAX_CONT_ATTACK );
		}

		return m_battleData.GetSkill( m_nowAttackIndex );
	}

	//****************************************************************************
	//初期化
	//****************************************************************************
	public void Init(GameObject ctrlObject, float delta)
	{
		IsExNormalAttack = false;
		m_nowAttackIndex = 0;
		m_isAttackContinuation = false;
		m_elapsedTime = 0.0f;
		// Clears any attack left over from an earlier combo, but only when a hit controller is
		// present.
		if(m_battleData.HitCtrl != null)
			m_battleData.HitCtrl.eraseAttack();

		SetUpdateFunction(new ObjectStateHandler(JudgeNextAttack));
	}

	//****************************************************************************
	//開始前判定
	//****************************************************************************
	public void JudgeNextAttack(GameObject ctrlObject, float delta)
	{
		// An immobilized object ends the combo instead of starting the next hit.
		if( m_battleData.ImmobilizedFlag.IsActive() )
		{
			requestEndState();
			return;
		}

		StartAttack();
	}

	//****************************************************************************
	//通常攻撃の入力監視
	//****************************************************************************
	public void AttackObservation(GameObject ctrlObject, float delta)
	{
		//通常攻撃が終わっていたら中止
		if( m_stateCtrl.GetActiveState() != OBJECT_STATE.NML_ATK)
		{
			requestEndState();
			return;
		}

		// During hit stop the step returns before time is advanced, so the input window and the
		// continuation delay are paused.
		if( actionCtrl.IsNowHitStopping)
		{
			return;
		}

		// Input is watched only when the current hit is not the fifth and a further timing row
		// exists. With the three default rows, hits 0 and 1 can chain and hit 2 cannot.
		m_elapsedTime += delta;

		//最終コンボでなければボタン入力を監視する
		if(m_nowAttackIndex != (MAX_CONT_ATTACK-1) && m_nowAttackIndex + 1 < m_attackParams.Count)
		{
			//攻撃入力時間経過中？
			if( m_attackParams[m_nowAttackIndex].inputStartTime < m_elapsedTime)
			{
				//攻撃入力時間内にボタン入力が押された? 
				if(m_elapsedTime < m_attackParams[m_nowAttackIndex].inputLimitTime)		// == 入力可能
				{
					// The button is tested as held, not as newly pressed, so holding it anywhere
					// inside the window is enough.
					if ( IsAttackButtonPress())	// == 入力された
					{
						//連続攻撃を行うのでフラグを設定
						m_isAttackContinuation = true;
					}
				}
			}
		}

		//連続攻撃を行う場合は一定時間後、次のコンボに移項する
		if(m_isAttackContinuation)
		{
			// The continuation delay is checked on its own, so a flag set after the delay has
			// passed advances on the same update. Example with the default rows: holding at 0.35 s
			// sets the flag and the hit advances once elapsed time exceeds 0.5 s, while holding at
			// 1.0 s advances at once.
			if(m_attackParams[m_nowAttackIndex].attackContinuationTime < m_elapsedTime)
			{
				m_nowAttackIndex++;

				// If the index reaches MAX_CONT_ATTACK, an error is logged and the combo ends.
				if(m_nowAttackIndex == MAX_CONT_ATTACK)
				{
					Logger.Error("ContinuationAttack max count over!");
					requestEndState();
					return;
				}

				m_elapsedTime = 0.0f;
				m_isAttackContinuation = false;
				// Going back through JudgeNextAttack checks immobilization again before the next
				// hit starts.
				SetUpdateFunction(new ObjectStateHandler(JudgeNextAttack));
				return;
			}
		}
	}
}
