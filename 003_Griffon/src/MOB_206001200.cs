/*
 * Balloon mine that waits out its time limit after appearing while scanning for enemies, then
 * chases one it finds and explodes near it. OnActiveActionEnd advances the state as each action
 * finishes. Update asks the overridable GetSearchMode whether to search for a target or watch the
 * chase distance. Finding an enemy cuts the wait short, pins that target by replacing
 * ConditionChoiceTargetFunction with a closure over chaseTarget, and leads to an approach, the
 * SLOT_01 skill, then OnBombing. If the wait ends with no enemy found, the mine explodes where it
 * is.
 */
using UnityEngine;

/// <summary>
/// 風船地雷
/// スペシャルにしては無害すぎて、ほぼ障害物
/// </summary>
public class MOB_206001200 : AIPlayerSummonBase
{
	protected enum BalloonMineAIState
	{
		FINISH_APPEAR = 0,		// 召喚成功するまで
		DETECTING_ENEMY,			// 自分に近付くと詠唱開始
		CHASING_ENEMY,
		EXPLODE,				// 自爆する
	};
	
	protected enum SearchMode
	{
		Standby = 0,
		Detecting,
		Chasing, 
	};
	
	/// <summary>
	/// Stop distance passed to ActivateApproachAI when the chase starts.
	/// </summary>
	protected const float	ExplosionDRange     = 1.5f;
	
	/// <summary>
	/// Evaluates to 25 and is passed as the range argument of the base UpdateSearchEnemy.
	/// </summary>
	private const float DetectSqrDistance = 5.0f * 5.0f;
	
	private BalloonMineAIState		m_curAIState;	// 現在のAIの状態
	
	protected bool m_enemyFound = false;
	
	// 必要なターゲットタイプ
	private uint	requiredTargetType	= 1;
	
	private BattleData	chaseTarget;
	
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
		
		SetCantHateTarget(true);// 敵ヘイト対象にならないようにする
		// Stays null until the appearance action ends; OnActiveActionEnd then installs
		// DetectNearestEnemy.
		ConditionChoiceTargetFunction	= null;// 条件AIのターゲット決定関数
		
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
	}
	
	protected override void OnActiveActionEnd()
	{
		switch(m_curAIState)
		{
		case BalloonMineAIState.FINISH_APPEAR:
			ActivateWaitAI(GetLimitTime());
			ConditionChoiceTargetFunction = DetectNearestEnemy;
			m_curAIState = BalloonMineAIState.DETECTING_ENEMY;
			break;
			
		case BalloonMineAIState.DETECTING_ENEMY:
			// Only Update in detection mode sets m_enemyFound, and it also stops the wait at that
			// point. Reaching here with it false therefore means the wait ran its full time.
			if(!m_enemyFound)
			{
				// 自爆する
				OnBombing(battleData.ObjectID);
			}
			else		// 敵発見した場合詠唱開始
			{
				ActivateApproachAI(ExplosionDRange, float.MaxValue);
				m_curAIState	= BalloonMineAIState.CHASING_ENEMY;
			}
			break;
			
		case BalloonMineAIState.CHASING_ENEMY:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			m_curAIState	= BalloonMineAIState.EXPLODE;
			break;
			
		case BalloonMineAIState.EXPLODE:
			OnBombing(battleData.ObjectID);
			break;
		}
	}
		
	protected override void Update()
	{
		base.Update();
		
		switch (GetSearchMode()) 
		{
		case SearchMode.Detecting:
			UpdateSearchEnemy();
			
			if(null != TargetObject)
			{
				m_enemyFound = true;
				StopActiveAction();
				chaseTarget = TargetObject;
				// Capturing the first found target keeps the chase on it rather than re-running
				// DetectNearestEnemy.
				ConditionChoiceTargetFunction = () => {
					return chaseTarget;
				};
			}
			break;
			
		case SearchMode.Chasing:
			if(null == TargetObject)
			{
				Logger.Error("Balloon Mine " + gameObject + " is chasing enemy, but no target");
				break;
			}
			
			Vector3 diff	= TargetObject.CachedTransform.position - battleData.CachedTransform.position;

			// 0.25 is 0.5 squared, so the approach is stopped once within half a unit, which moves
			// the state on to SLOT_01.
			if(diff.sqrMagnitude <= 0.25f)
			{
				StopActiveAction();
			}
			break;
		}
	}
	
	protected virtual SearchMode GetSearchMode()
	{
		if (m_curAIState == BalloonMineAIState.DETECTING_ENEMY) 
		{
			return SearchMode.Detecting;
		}
		if (m_curAIState == BalloonMineAIState.CHASING_ENEMY) 
		{
			return SearchMode.Chasing;
		}
		
		return SearchMode.Standby;
	}
	
	private void UpdateSearchEnemy()
	{
		UpdateSearchEnemy(requiredTargetType, DetectSqrDistance);
	}
	
	protected BattleData DetectNearestEnemy()
	{
		var enemy = GetSearchEnemy();
		if(enemy)
		{
			var battleData = enemy.GetComponent<BattleData>();
			if(null != battleData)
			{
				return battleData;
			}
			else
			{
				Logger.Error(string.Format("Enemy {0} doesn't have battle data", enemy));
				return null;
			}
		}
		else
		{
			return null;
		}
	}
	//============================================================
}
