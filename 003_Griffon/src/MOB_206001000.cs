/*
 * Self-destructing summon run as a three-step state machine. Each time the active action ends,
 * OnActiveActionEnd moves on: from appearing to a wait as long as the summon's time limit, then to
 * the SLOT_01 skill, then to OnBombing on itself. While waiting, Update runs its own countdown of
 * the same limit and walks a two-entry table, switching to FLY once under 6 seconds remain and to
 * FLY2 under 3. Awake builds that table once per object. SummonInitialize must reset the
 * countdown, index and state before the first action ends.
 */
using UnityEngine;

/// <summary>
/// 爆弾兵：  自分で爆発する。爆発で敵NPCも攻撃する。
/// </summary>
public class MOB_206001000 : AIPlayerSummonBase
{
	private const uint IDLE_MOVE_MODE_COUNT = 2;
	
	private enum AssassinBombAIState
	{
		FINISH_APPEAR = 0,		// 登場に成功した
		WAITING,				// 詠唱開始
		EXPLODE,				// 自爆する
	};
	
	private AssassinBombAIState		m_curAIState;	// 現在のAIの状態
	private float					m_remainingTime;	// 残り時間
	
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
	
		ChoiceTargetFunction = IsNearestPlayer;
		
		m_remainingTime = GetLimitTime();
		m_curIdleMoveModeIndex = 0;
		m_curAIState = AssassinBombAIState.FINISH_APPEAR;
	}
	
	protected override void OnActiveActionEnd()
	{
		switch(m_curAIState)
		{
		case AssassinBombAIState.FINISH_APPEAR:
			ActivateWaitAI(GetLimitTime());
			m_curAIState	= AssassinBombAIState.WAITING;
			break;
		case AssassinBombAIState.WAITING:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			m_curAIState	= AssassinBombAIState.EXPLODE;
			break;
		case AssassinBombAIState.EXPLODE:
			OnBombing(battleData.ObjectID);
			break;
		default:
			Logger.Error("Assassin Bomb AI: something wrong");
			OnBombing(battleData.ObjectID);
			break;
		}
	}
	
	protected override void Update()
	{
		base.Update();
		
		// The index stops at IDLE_MOVE_MODE_COUNT. After both switches the countdown is no longer
		// decremented, and nothing else reads it.
		if((m_curAIState == AssassinBombAIState.WAITING) && (m_curIdleMoveModeIndex < IDLE_MOVE_MODE_COUNT))
		{
			m_remainingTime	-= Time.deltaTime;
			
			MoveModeTimeSet.MoveModeTime		moveModeTime	= m_idleMoveModeTimeSet.GetData(m_curIdleMoveModeIndex);
			
			// 残り時間が設定された時間に達している場合、モードを切り替える
			if(m_remainingTime < moveModeTime.time)
			{
				// Example with a 10 s limit: FLY starts once remaining drops below 6, about 4 s
				// in, and FLY2 once it drops below 3. Because of the single if, at most one table
				// entry is used per frame.
				SwitchMoveMode(moveModeTime.moveMode);
				
				m_curIdleMoveModeIndex++;
			}
		}
	}
	//============================================================
}
