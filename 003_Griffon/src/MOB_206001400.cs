/*
 * Cluster bomb summon with the same appear, wait, SLOT_01, OnBombing sequence in
 * OnActiveActionEnd. Its idle move-mode table switches to FLY and FLY2 as the explosion countdown
 * passes 6 and 3 seconds. It also takes knockback: SummonInitialize registers OnRepulsiveForce as
 * the DamageController callback, which stores a horizontal velocity and a duration. Update then
 * pushes that velocity into ObjectStateCtrl as a MOVE request each frame until the duration runs
 * out. Knockback is applied only in the WAITING state.
 */
using UnityEngine;

/// <summary>
/// 拡散爆弾：  自分で実が飛び出してくる。(固定AI)
/// </summary>
public class MOB_206001400 : AIPlayerSummonBase
{
	private const uint IDLE_MOVE_MODE_COUNT = 2;
	
	private enum ClusterBombAIState
	{
		FINISH_APPEAR = 0,		// 登場に成功した
		WAITING,				// 詠唱開始
		EXPLODE,				// 自爆する
	};
	
	private ClusterBombAIState		m_curAIState;	// 現在のAIの状態
	
	private float		m_remainingExplodeTime;	// 残り起爆時間
	
	private float		m_remainingMoveTime = 0f;	// 残り移動時間(ノックバック)
	private Vector3	m_moveVelocityH;	// 水平成分の移動速度(ノックバック)
	
	// 待機初動きのテーブル
	private MoveModeTimeSet		m_idleMoveModeTimeSet;
	// 現在使ってる待機初動きのテーブルのインデクス
	private uint				m_curIdleMoveModeIndex;
	
	// 召喚最大数は100
	public override int LimitPersonalPossessionCount
	{
		get
		{
			// Returns 100, where the other summons here return 3 or 1.
			return 100;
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
		
		m_remainingExplodeTime = GetLimitTime();
		m_curAIState = ClusterBombAIState.FINISH_APPEAR;
		
		// ノックバック用
		DamageController damageController = gameObject.GetComponentInChildren<DamageController>();
		// Without a DamageController the bomb still goes through its states but never receives
		// knockback.
		if(damageController != null)
		{
			damageController.RepulsiveForceCB = OnRepulsiveForce;
		}
		else
		{
			Logger.Error("ClusterBomb object doesn't have DamageController");
		}
		
		// 初期化
		m_curIdleMoveModeIndex = 0;
		// Cleared here so knockback values from a previous initialization are not applied.
		m_remainingMoveTime = 0f;
		m_moveVelocityH = Vector3.zero;
	}
	
	protected override void OnActiveActionEnd()
	{
		switch(m_curAIState)
		{
		case ClusterBombAIState.FINISH_APPEAR:
			ActivateWaitAI(GetLimitTime());
			m_curAIState	= ClusterBombAIState.WAITING;
			break;
		case ClusterBombAIState.WAITING:
			ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
			m_curAIState	= ClusterBombAIState.EXPLODE;
			break;
		case ClusterBombAIState.EXPLODE:
			OnBombing(battleData.ObjectID);
			break;
		}
	}
	
	protected override void Update()
	{
		base.Update();
		
		if(m_curAIState == ClusterBombAIState.WAITING)
		{
			// アイドルモード
			if(m_curIdleMoveModeIndex < IDLE_MOVE_MODE_COUNT)
			{
				// Unlike the knockback timer, this countdown stops once both table entries are
				// used.
				m_remainingExplodeTime	-= Time.deltaTime;
				
				MoveModeTimeSet.MoveModeTime		moveModeTime	= m_idleMoveModeTimeSet.GetData(m_curIdleMoveModeIndex);
				
				// 残り起爆時間が設定された時間に達している場合、モードを切り替える
				if(m_remainingExplodeTime < moveModeTime.time)
				{
					SwitchMoveMode(moveModeTime.moveMode);
					
					m_curIdleMoveModeIndex++;
				}
			}
			
			// ノックバック
			if (m_remainingMoveTime > 0f) 
			{
				ObjectStateCtrl.MoveVector = m_moveVelocityH;
				ObjectStateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.MOVE);
				// The check comes before the decrement, so MOVE is requested on every frame until
				// the remaining time reaches zero or below.
				m_remainingMoveTime -= Time.smoothDeltaTime;
			}
		}
	}
	//============================================================
	
	private void OnRepulsiveForce(float xHitDir, GriffonData.SKILL_ACTION_DATA skillAction)
	{
		// The skill's repulsive force, truncated to uint, is the key into the repulsive-force
		// table. xHitDir becomes the X component only, so the push is purely horizontal.
		float repulsiveForce = skillAction.RepulsiveForce;
		GriffonData.RepulsiveForceData repulsiveForceData =
			DatabaseAsset.GetInstance().GetRepulsiveForceData((uint)repulsiveForce);
		
		Vector3 repulsiveDir = new Vector3(xHitDir, 0f, 0f);
		
		m_remainingMoveTime = repulsiveForceData.moveTime;
		// Example: xHitDir -1 with initialSpeed 4 gives velocity (-4, 0, 0) for moveTime seconds.
		m_moveVelocityH = repulsiveDir * repulsiveForceData.initialSpeed;
	}
}
