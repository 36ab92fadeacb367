/*
 * Base for NPC AIs driven by a behaviour tree. It keeps the same running-node persistence as the
 * mob base: the running node id is saved in private param 1 each update and restored at Start.
 * Static builders make subtrees for guarding creeps and buildings, and attack nodes for players,
 * mobs and buildings whose skills are picked by percentages from the NPC's AI data. Other builders
 * make a node that follows a creep and a decorator that ends a retreat once a healthy friendly
 * creep qualifies.
 */
using System;
using Solleren.Griffon.Network;
using BehaviourTreeAI;
using Game.Manager;
using GriffonData;


public abstract class SimpleBehaviourTreeNPCAIBase : NpcAIBase
{
	/// <summary>ルートとなる行動ノード</summary>
	private BaseNode m_rootBehaviour;

	/// <summary>行動ノードを作成し、ルートノードを返す</summary>
	/// <returns>ルートノード</returns>
	protected abstract BaseNode CreateBehaviourTree();

	private int ACT_STATE_PRIVATE_PARAM_INDEX = 1;

	public sealed override void Start()
	{
		base.Start();

		this.m_rootBehaviour = this.CreateBehaviourTree();
		// Ids are assigned before the stored running node is restored, so the tree must be built
		// identically each Start.
		this.m_rootBehaviour.InitializeID(0);

		uint runningNodeId = (uint)base.GetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0);
		this.m_rootBehaviour.CheckAndSetRunningNode(runningNodeId);
	}

	public sealed override void OnDead()
	{
		base.OnDead();

		this.m_rootBehaviour.Init();
	}

	protected sealed override void Update()
	{
		base.Update();

		// AIが処理しない状態であればリターン
		if (this.battleData.IsDead || this.Pause)
		{
			return;
		}

		// The resulting id goes through a short cast, so ids above 32767 do not survive.
		BehaviourTreeResult result = this.m_rootBehaviour.ResetAndUpdateBehaviour();

		// privateParamにActStateを保存する
		base.SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)result.RunningActionNodeID);
	}

	/// <summary>クリープを守る攻撃行動ノードを作成する</summary>
	/// <param name="npcAIBase">NPC用AIベース</param>
	/// <param name="battleData">BattleData</param>
	/// <param name="attackBehaviourNodes">クリープを攻撃する行動の配列</param>
	/// <returns>クリープを守る行動のルートノード</returns>
	public static BaseNode CreateAttackProtectCreepBuildingBehaviourNode(NpcAIBase npcAIBase,
		BattleData battleData, 
		params BaseNode[] attackBehaviourNodes)
	{
		int nodeLength = attackBehaviourNodes.Length;

		// クリープ守り攻撃Node
		PrioritySelectorNode attackAndGuardCreep = new PrioritySelectorNode((uint)nodeLength);
		// One child per given node, tried in the given order.
		for (uint i = 0; i < nodeLength; i++)
		{
			attackAndGuardCreep.SetChildNode(i, attackBehaviourNodes[i]);
		}

		// 敵の向いている方向
		System.Func<BattleData, BattleData, bool> enemyDirFunc = BehaviourTreeHelper.GetEnemyDirection(battleData);

		// 敵モブを取得
		FindObjectBase findAreaMob       = new FindEnemyMob(npcAIBase, Game.Manager.ManagerBase<CharaManager>.GetInstance().SelfObject.TeamId, enemyDirFunc);
		FindObjectDecorator findAreaMobDecorator = new FindObjectDecorator(attackAndGuardCreep, findAreaMob);

		// クリープ守護Node
		PrioritySelectorNode allProtectCreepNode = new PrioritySelectorNode(2);

		// 退却判定
		allProtectCreepNode.SetChildNode(0, CreateRetreatDecorator(findAreaMobDecorator, npcAIBase));

		// 建物攻撃or中距離支援
		allProtectCreepNode.SetChildNode(1, BehaviourTreeHelper.CreateProtectBuildingSequenceNode(npcAIBase, battleData, false));

		// Child 0, the mob attacks behind the retreat check, is tried before child 1, the
		// protect-building sequence.
		return allProtectCreepNode;
	}

	/// <summary>建物を守る攻撃行動ノードを作成する</summary>
	/// <param name="npcAIBase">NPC用AIベース</param>
	/// <param name="battleData">BattleData</param>
	/// <param name="attackBehaviourNodes">敵モブを攻撃する行動の配列</param>
	/// <returns>攻撃建物するルートノード</returns>
	public static BaseNode CreateProtectBuildingAttackBehaviourNode(NpcAIBase npcAIBase, BattleData battleData, params BaseNode[] attackBehaviourNodes)
	{
		int nodeLength = attackBehaviourNodes.Length;

		// 敵モブを攻撃する行動が 0 以上あれば、いずれかの行動を行う
		PrioritySelectorNode attackNode = new PrioritySelectorNode((uint)nodeLength);
		for (uint i = 0; i < nodeLength; i++)
		{
			attackNode.SetChildNode(i, attackBehaviourNodes[i]);
		}

		CharaManager charaManager = ManagerBase<CharaManager>.GetInstance();
		bool isFriendTeam = BattleData.IsFriendTeam(charaManager.SelfObject, battleData);

		// 近すぎる場合は、敵モブを攻撃する、そうでない場合は建物を守る
		PrioritySelectorNode prioritySelectorNode  = new PrioritySelectorNode(2);
		// The 10-unit gate is tighter than the mob helper's 15, and the fallback sequence gets
		// true where the creep tree passes false.
		prioritySelectorNode.SetChildNode(0, new ForefrontBuildingDistanceDecorator(attackNode, npcAIBase, isFriendTeam, 10f));
		prioritySelectorNode.SetChildNode(1, BehaviourTreeHelper.CreateProtectBuildingSequenceNode(npcAIBase, battleData, true));

		return prioritySelectorNode;
	}

	private static BaseNode CreateAttackNode(NpcAIBase npcAIBase,
			BattleData battleData,
			ObjectType       objectType,
			System.Func<BattleData, bool> findObjFunc)
	{
		// Targets of the given type are searched within 5 units, with an attack distance of 3.5
		// and a minimum of 2.
		FindObjectBase findObject       = new FindNearestEnemy(npcAIBase, (uint)objectType, 5f, findObjFunc);
		SkillSelectorBase skillSelector = GetProbabilitySkillSelector(npcAIBase, battleData);
		var attackBehaviour       = new SkillAttackEnemyBehaviour(npcAIBase, findObject, skillSelector);
		attackBehaviour.SetAttackDist(3.5f);
		attackBehaviour.SetMinAttackDist(2f);
		return attackBehaviour;
	}

	private static BaseNode CreateAttackBuildingNode(NpcAIBase npcAIBase,
			BattleData battleData,
			System.Func<BattleData, bool> findObjFunc)
	{
		// Same setup as CreateAttackNode, but the search is for buildings.
		FindObjectBase findObject       = new FindNearestEnemyBuilding(npcAIBase, 5f, findObjFunc);
		SkillSelectorBase skillSelector = GetProbabilitySkillSelector(npcAIBase, battleData);
		var attackBehaviour       = new SkillAttackEnemyBehaviour(npcAIBase, findObject, skillSelector);
		attackBehaviour.SetAttackDist(3.5f);
		attackBehaviour.SetMinAttackDist(2f);
		return attackBehaviour;
	}

	private static SkillSelectorBase GetProbabilitySkillSelector(NpcAIBase npcAIBase, BattleData battleData)
	{
		// The skill count comes from the NPC's AI data, not from battleData's skill list.
		MercenaryAiData aiData      = npcAIBase.GetNpcAIData();
		int skillCount         = aiData.skillInformation.Count;
		float[] probabilities    = new float[skillCount];
		SKILL_DATA[] skills = new SKILL_DATA[skillCount];
		for (int i = 0; i < skillCount; ++i)
		{
			MercenaryAiData.SkillInformation inf = aiData.skillInformation[i];
			// Percent values become fractions, e.g. 30 becomes 0.3, paired by index with the
			// skill.
			probabilities[i] = inf.probability * 0.01f;
			skills[i]        = inf.skill;
		}

		return new ProbabilityTableSkillSelector(battleData, skills, probabilities);
	}

	/// <summary>
	/// Players, mobs and buildings are all filtered with ObjectStateController.IsAlive.
	/// </summary>
	public static BaseNode CreateAttackPlayerNode(NpcAIBase npcAIBase, BattleData battleData)
	{
		return CreateAttackNode(npcAIBase,
				battleData,
				ObjectType.Player,
				ObjectStateController.IsAlive);
	}

	public static BaseNode CreateAttackBuildingNode(NpcAIBase npcAIBase, BattleData battleData)
	{
		// Resolves to the private three-argument overload.
		return CreateAttackBuildingNode(npcAIBase,
				battleData,
				ObjectStateController.IsAlive);
	}

	public static BaseNode CreateAttackMobNode(NpcAIBase npcAIBase, BattleData battleData)
	{
		return CreateAttackNode(npcAIBase,
				battleData,
				ObjectType.Mob,
				ObjectStateController.IsAlive);
	}

	/// <summary>クリープを後ろからついていく行動ノードを作成する</summary>
	/// <param name="npcAIBase">NPC用AIベース</param>
	/// <param name="battleData">BattleData</param>
	/// <param name="distanceLimit">自分から移動範囲外に離れる距離（null の場合は、無視する）</param>
	/// <returns>クリープを後ろからついていく行動のノード</returns>
	public static BaseNode CreateFollowCreepNode(NpcAIBase npcAIBase, BattleData battleData, float? distanceLimit = null)
	{
		float sqrDistanceLimit = float.MaxValue;
		if (distanceLimit.HasValue)
		{
			// The limit is passed squared, e.g. 4 becomes 16; with none, float.MaxValue is used.
			sqrDistanceLimit = (float)Math.Pow(distanceLimit.Value, 2);
		}

		// 敵自陣の方向
		System.Func<BattleData, BattleData, bool> enemyDirFunc = BehaviourTreeHelper.GetEnemyDirection(battleData);

		// Follows a mob that enemyDirFunc accepts and that has at least 15% of its max HP,
		// truncated: a MaxHp of 99 needs 14.
		FindObjectBase followShip = new FindNearestMob(npcAIBase, sqrDistanceLimit, bd => bd.NowHp >= (int)(0.15f * bd.MaxHp) && enemyDirFunc(bd, battleData));

		// The follow distance is drawn once, between 1 and 3, when the node is built.
		return new FollowBattleDataBehaviour(npcAIBase, followShip, UnityEngine.Random.Range(1f, 3f));
	}

	/// <summary>自陣に部下のクリープが残っているか確認するデコレータを作る</summary>
	/// <param name="executeNode">子ノード</param>
	/// <param name="npcAIBase">NPC用AIベース</param>
	/// <returns>自陣に部下のクリープが残っているか確認するデコレータ</returns>
	public static BaseNode CreateRetreatDecorator(BaseNode executeNode, NpcAIBase npcAIBase)
	{
		// Returns true when not retreating; otherwise it returns true only if a friendly creep
		// qualifies, which also clears the retreat.
		return new GenericFuncDecorator(executeNode, "RetreatDecorator", delegate ()
		{
			// 退却中でなければそのまま実行する
			if ( !npcAIBase.IsRetreat)
			{
				return true;
			}

			// 敵モブの存在する方向
			var enemyDirFunc = BehaviourTreeHelper.GetEnemyDirection(npcAIBase.battleData);

			// 味方クリープを確認
			var charaManager = ManagerBase<CharaManager>.GetInstance();
			var charaList = charaManager.CharacterList;
			foreach (var pair in charaList)
			{
				BattleData chara = pair.Value;

				// オブジェクトが無効
				if (chara == null)
				{
					continue;
				}

				// チームが違う
				if (chara.TeamId != npcAIBase.battleData.TeamId)
				{
					continue;
				}

				// モブじゃない
				if (!chara.IsMob)
				{
					continue;
				}

				// mobData is read only after IsMob has passed.
				if (chara.mobData.mobType != MOB_TYPE.CREEP)
				{
					continue;
				}

				// 指定された条件を満たしていたら終了
				if (chara.NowHp >= (int)(0.15f * chara.MaxHp) && enemyDirFunc(chara, npcAIBase.battleData))
				{
					// Reached for a creep with at least 15% HP that enemyDirFunc accepts, the same
					// test as CreateFollowCreepNode; the first such creep ends the retreat.
					npcAIBase.ResetRetreat(); // このビヘイビアを通ることで退却状態が解除(false)される
					return true;
				}
			}

			// With no qualifying creep the retreat stays on and the decorator returns false.
			return false;
		});
	}
}
