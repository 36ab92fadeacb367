/*
 * Switches an NPC between five prebuilt behaviour trees according to the state of buildings in the
 * battle. Start builds every tree, reads the saved state and the running node ID from two short
 * slots of private parameter 1, and resumes that tree. On each Update, unless the NPC is dead or
 * paused, it checks for weak or destroyed buildings and calls SetAIState. SetAIState resets the
 * chosen tree and runs one update of it. It then writes the state plus 1 and the running node ID
 * back into the same slots.
 */
using GriffonData;
using Game.Manager;
using System.Collections.Generic;
using BehaviourTreeAI;
using UnityEngine;

/// <summary>
/// 状態(AI)を持ち移り変えできるNPC
/// </summary>
public class NPC_ChangeThinking : NpcAIBase
{
	private const int AI_STATE_PRIVATE_PARAM_INDEX = 1;
	private const uint NPC_PASSIVE			= 0;	// 受動的(プレイヤーが攻撃するまで静止)
	private const uint NPC_BALANCE_PLAYER	= 1;	// プレイヤーを優先する
	private const uint NPC_BALANCE_TOWER	= 2;	// 建物を優先する
	private const uint NPC_BALANCE_CREEP	= 3;	// ミニオンを優先する
	private const uint NPC_AGGRESSIVE		= 4;	// 攻撃的(基本動き止まらない＝継続的に行動する)
	private const uint NUM_STATES			= 5;	// 状態の数
	// 移動条件定義
	private const float distanceLimit = 5.0f;	// 移動対象との距離がこれ以上離れていたら

	// 現在の状態
	private uint						m_curAIState	= NPC_PASSIVE;
	/// <summary>
	/// Indexed by the state constants, so every constant must stay below NUM_STATES.
	/// </summary>
	private BehaviourTreeAI.BaseNode[]	m_behaviourTrees = new BehaviourTreeAI.BaseNode[NUM_STATES];

	public override void Start()
	{
		base.Start();

		InitializeBehaviourTrees();	// 振る舞い木の初期化
		uint state = (uint)GetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 0);	// ビット演算「00」番目の値を取り出す
		uint resumeNodeID = (uint)GetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 1);	// ビット演算「01」番目の値を取り出す
		// Slot 0 holds the state plus 1, so 0 means nothing was saved and the NPC starts as
		// NPC_BALANCE_PLAYER; a stored 3 resumes NPC_BALANCE_TOWER.
		if(state == 0)
		{
			m_curAIState = NPC_BALANCE_PLAYER;	// 省略プレイヤーを狙う
		}
		else
		{
			m_curAIState = state - 1;	// 全ステート-1がプレイヤーデータのステート定義と一致する。
		}
		// Marks the saved running node on the restored tree before SetAIState resets and updates
		// it.
		m_behaviourTrees[m_curAIState].CheckAndSetRunningNode(resumeNodeID);
		SetAIState(m_curAIState);
	}

	protected override void Update()
	{
		base.Update();

		if(battleData.IsDead || Pause)
		{
			return;
		}

		// The checks run in order and later ones overwrite earlier ones. In NPC_BALANCE_PLAYER, a
		// destroyed enemy tower therefore outranks a weak enemy building, which outranks a
		// destroyed friendly tower.
		uint state = m_curAIState;
		switch(m_curAIState)
		{
			case NPC_PASSIVE:
				if(CheckIsWeakEnemyBuilding())
				{
					state = NPC_BALANCE_TOWER;
				}
			break;

			case NPC_BALANCE_PLAYER:
				if(FriendlyTowerDestroyed())
				{
					state = NPC_PASSIVE;
				}
				if(CheckIsWeakEnemyBuilding())
				{
					state = NPC_BALANCE_TOWER;
				}
				if(EnemyTowerDestroyed())
				{
					state = NPC_AGGRESSIVE;
				}
			break;

			// Once an enemy building is weak or an enemy tower falls, only a destroyed friendly
			// tower sends the NPC back to NPC_BALANCE_PLAYER.
			case NPC_BALANCE_TOWER:
			case NPC_AGGRESSIVE:
				if(FriendlyTowerDestroyed())
				{
					state = NPC_BALANCE_PLAYER;
				}
			break;

			// NPC_BALANCE_CREEP lands here and keeps its state, since nothing here moves into or
			// out of it.
			default:
				// 該当なしは無視
			break;
		}
		// This is called every frame even when the state is unchanged, so the current tree is
		// re-initialised and updated once per frame.
		SetAIState(state);
	}

	private void InitializeBehaviourTrees()
	{
		m_behaviourTrees[NPC_PASSIVE]			= NPC_Passive.GetBehaviourTree(this);
		m_behaviourTrees[NPC_BALANCE_PLAYER]	= NPC_Balance_Player.GetBehaviourTree(this);
		m_behaviourTrees[NPC_BALANCE_TOWER]		= NPC_Balance_Tower.GetBehaviourTree(this);
		m_behaviourTrees[NPC_BALANCE_CREEP]		= NPC_Balance_Creep.GetBehaviourTree(this);
		m_behaviourTrees[NPC_AGGRESSIVE]		= NPC_Aggressive.GetBehaviourTree(this);
		for(uint i = 0; i < NUM_STATES; ++i)
		{
			m_behaviourTrees[i].InitializeID(0);
		}
	}

	private void SetAIState(uint state)
	{
		m_curAIState = state;
		BaseNode curNode = m_behaviourTrees[m_curAIState];
		curNode.Init();
		SetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 0, (short)(state + 1));
		SetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 1, 0);	// 初期化
		// The running node ID from this update is saved in slot 1 so that a later Start can resume
		// at that node.
		BehaviourTreeResult behaviourTreeResult = m_behaviourTrees[m_curAIState].ResetAndUpdateBehaviour();
		SetPrivateParamForShort(AI_STATE_PRIVATE_PARAM_INDEX, 1, (short)behaviourTreeResult.RunningActionNodeID);
	}

	private bool CheckIsWeakEnemyBuilding()
	{
		bool isWeak = false;
		BattleData nearestEnemyBuilding = GetNearestEnemyBuilding();
		if(nearestEnemyBuilding != null)
		{
			// Weak means at or below 30% of max HP after truncation: MaxHp 1000 gives a limit of
			// 300, and MaxHp 15 gives 4.
			isWeak = nearestEnemyBuilding.NowHp <= (int)(0.3f * nearestEnemyBuilding.MaxHp);
		}
		return isWeak;
	}

	private bool FriendlyTowerDestroyed()
	{
		BattleData towerData = GetDestoryedBuilding(bd => bd.TeamId == battleData.TeamId);
		return towerData != null;
	}

	private bool EnemyTowerDestroyed()
	{
		BattleData towerData = GetDestoryedBuilding(bd => BattleData.IsEnemy(battleData, bd));
		return towerData != null;
	}

	private BattleData GetNearestEnemyBuilding()
	{
		// Searching args
		float	SEARCH_RADIUS	= 10.0f;							// 索敵半径
		Vector2 SCALLING		= new Vector2(1.0f, 1.1f);			// Xが横、Yが奥行で比率差を縮めるための計算式。
		return GetNearestEnemyBuildingHamiltonian(SEARCH_RADIUS, SCALLING, ObjectStateController.IsAlive);
	}

	private BattleData GetDestoryedBuilding(System.Func<BattleData, bool> customConditionFunc)
	{
		BattleData destoryedBattleData = null;	// 死んだ建物
		SortedList<uint, BattleData> charaInfos = CharaManager.GetInstance().CharacterList;
		foreach(KeyValuePair<uint, BattleData> pair in charaInfos)
		{
			BattleData bd = pair.Value;
			if(bd == null)
			{
				continue;
			}

			if(bd.IsBuilding == false)
			{
				continue;
			}

			if(bd.IsDead == false)
			{
				continue;
			}

			if(customConditionFunc != null && customConditionFunc(bd) == false)
			{
				continue;
			}

			// There is no break, so the last matching entry in CharacterList key order is
			// returned; callers only test the result for null.
			destoryedBattleData = bd;
		}
		return destoryedBattleData;
	}
}
