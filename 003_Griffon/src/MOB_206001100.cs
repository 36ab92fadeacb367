/// <summary>
/// 地雷  爆発するとき攻撃範囲が狭い。
/// </summary>
public class MOB_206001100 : AIPlayerSummonBase
{
	private enum LandMineAIState
	{
		FINISH_APPEAR = 0,		// 召喚成功するまで
		WAITING,				// T秒経ったら自爆
		DETECTED_ENEMY,			// 自分に近付くと詠唱開始
		EXPLODE,				// 自爆する
	};
	
	private LandMineAIState	m_curAIState;	// 現在のAIの状態
	
	// 必要なターゲットタイプ
	private uint	requiredTargetType	= 1;
	
	//============================================================
	// プロパティ
	//============================================================
	
	// スペシャル召喚AIは召喚最大数が３固定
	public override int LimitPersonalPossessionCount
	{
		get
		{
			return 3;
		}
	}
	//============================================================
	
	//============================================================
	// オーバライドする関係で必要な関数
	//============================================================
	
	protected override void SummonInitialize()
	{
		base.SummonInitialize();
		
		SetCantHateTarget(true);
		
		if(GameMainObject.GetInstance().IsPvPStyleMode)
		{
			// PvPの場合、間違ったターゲットと遭遇しないようターゲットタイプを限定する
			requiredTargetType	= 1;
		}
		else
		{
			// それ以外は複数のターゲットタイプを狙うようにする
			requiredTargetType	= 3;
		}
		m_curAIState = LandMineAIState.FINISH_APPEAR;
	}
	
	/// <summary>
	/// Timed path: after appearing it waits the full time limit, and if that wait ends with the
	/// state still WAITING it explodes directly without SLOT_01. The detection path goes through
	/// DETECTED_ENEMY, which fires SLOT_01 and explodes when that skill's action ends.
	/// </summary>
	protected override void OnActiveActionEnd()
	{
		switch(m_curAIState)
		{
		case LandMineAIState.FINISH_APPEAR:
			ActivateWaitAI(GetLimitTime());
			m_curAIState	= LandMineAIState.WAITING;
			break;
		case LandMineAIState.WAITING:
			// 自爆する
			OnBombing(battleData.ObjectID);
			break;
		case LandMineAIState.DETECTED_ENEMY:
			// 詠唱開始
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			m_curAIState	= LandMineAIState.EXPLODE;
			break;
		case LandMineAIState.EXPLODE:
			OnBombing(battleData.ObjectID);
			break;
		}
	}
		
	protected override void Update()
	{
		base.Update();
		
		// 味方近辺に敵がいないかチェック
		if(m_curAIState == LandMineAIState.WAITING)
		{
			// Searches only while WAITING, with range 2.25 and the target type chosen by game mode
			// in SummonInitialize.
			UpdateSearchEnemy(requiredTargetType, 2.25f);
			
			if(GetSearchEnemy())
			{
				// 敵発見した場合詠唱開始
				m_curAIState	= LandMineAIState.DETECTED_ENEMY;
				
				// The state is set before the wait is stopped, so when the stopped wait reaches
				// OnActiveActionEnd the SLOT_01 branch runs instead of the direct explosion.
				StopActiveAction();
			}
		}
	}
	//============================================================
}
