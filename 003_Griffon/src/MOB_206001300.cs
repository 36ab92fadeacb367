/*
 * Self-detonating summon stepped by OnActiveActionEnd through three states: it waits for its time
 * limit, fires the SLOT_01 skill, and calls OnBombing on itself when that action ends. During the
 * wait, Update keeps its own countdown of the same limit and walks a two-entry table built once in
 * Awake, switching to FLY below 6 seconds remaining and to FLY2 below 3. SummonInitialize resets
 * the countdown, index and state for each summon.
 */
using UnityEngine;

/// <summary>
/// ダイナマイト：  自分で起爆する。
/// </summary>
public class MOB_206001300 : AIPlayerSummonBase
{
	private const uint IDLE_MOVE_MODE_COUNT = 2;
	
	private enum DynamiteAIState
	{
		FINISH_APPEAR = 0,		// 登場に成功した
		WAITING,			// 詠唱開始
		EXPLODE,				// 自爆する
	};
	
	private DynamiteAIState		m_curAIState;	// 現在のAIの状態
	private float				m_remainingTime;	// 残り時間
	
	// 待機初動きのテーブル
	private MoveModeTimeSet		m_idleMoveModeTimeSet;
	// 現在使ってる待機初動きのテーブルのインデクス
	private uint				m_curIdleMoveModeIndex;
	
	// スペシャル召喚AIは召喚最大数が３固定
	public override int LimitPersonalPossessionCount
	{
		get
		{
			return 3;
		}
	}
	
	//============================================================
	// Unity Callback
	//============================================================
	
	protected override void Awake()
	{
		base.Awake();
		
		m_idleMoveModeTimeSet = new MoveModeTimeSet(IDLE_MOVE_MODE_COUNT);
		m_idleMoveModeTimeSet.SetData(0, 6.0f, MOVEMODE.FLY);
		m_idleMoveModeTimeSet.SetData(1, 3.0f, MOVEMODE.FLY2);
	}
	//============================================================
	
	//============================================================
	// オーバライドする関係で必要な関数
	//============================================================
	
	protected override void SummonInitialize()
	{
		base.SummonInitialize();
		
		m_remainingTime = GetLimitTime();
		m_curIdleMoveModeIndex = 0;
		m_curAIState = DynamiteAIState.FINISH_APPEAR;
	}
	
	protected override void OnActiveActionEnd()
	{
		switch(m_curAIState)
		{
		case DynamiteAIState.FINISH_APPEAR:
			ActivateWaitAI(GetLimitTime());
			m_curAIState	= DynamiteAIState.WAITING;
			break;
		case DynamiteAIState.WAITING:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			m_curAIState	= DynamiteAIState.EXPLODE;
			break;
		case DynamiteAIState.EXPLODE:
			OnBombing(battleData.ObjectID);
			break;
		}
	}
	
	protected override void Update()
	{
		base.Update();
		
		// Once both table entries are used, the countdown is no longer decremented.
		if((m_curAIState == DynamiteAIState.WAITING) && (m_curIdleMoveModeIndex < IDLE_MOVE_MODE_COUNT))
		{
			m_remainingTime	-= Time.deltaTime;
			
			MoveModeTimeSet.MoveModeTime		moveModeTime	= m_idleMoveModeTimeSet.GetData(m_curIdleMoveModeIndex);
			
			// 残り時間が設定された時間に達している場合、モードを切り替える
			if(m_remainingTime < moveModeTime.time)
			{
				// With a 5 s limit, remaining is already below 6 on the first waiting frame, so
				// FLY starts at once and FLY2 follows when under 3. Only one entry can advance per
				// frame.
				SwitchMoveMode(moveModeTime.moveMode);
				
				m_curIdleMoveModeIndex++;
			}
		}
	}
	//============================================================
}
