/*
 * Base for mob AIs driven by a behaviour tree that each subclass builds in Start. The running
 * action node's id is saved as a short in private param 1 after every update and restored at
 * Start, so the running action resumes. Death resets the tree, and updates are skipped while dead
 * or paused. Static helpers assemble a building-attack subtree and a probability skill selector.
 */
using BehaviourTreeAI;
using Game.Manager;
using GriffonData;
using System;
using System.Collections.Generic;


public abstract class SimpleBehaviourTreeMobAIBase : AIBase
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
		// Ids must be assigned before restoring, and the tree must be built the same way each
		// Start for a stored id to name the same node.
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

		// The running node id is then stored as a short, so only ids up to 32767 round-trip.
		BehaviourTreeResult result = this.m_rootBehaviour.ResetAndUpdateBehaviour();

		// privateParamにActStateを保存する
		base.SetPrivateParamForShort(ACT_STATE_PRIVATE_PARAM_INDEX, 0, (short)result.RunningActionNodeID);
	}

	/// <summary>建物を攻撃する行動ノードを作成する</summary>
	/// <param name="aiBase">AIベース</param>
	/// <param name="battleData">BattleData</param>
	/// <param name="attackBehaviourNodes">敵モブを攻撃する行動の配列</param>
	/// <returns>攻撃建物するルートノード</returns>
	public static BaseNode CreateAttackOrProtectBuildingBehaviourNode(AIBase aiBase, BattleData battleData, params BaseNode[] attackBehaviourNodes)
	{
		int nodeLength = attackBehaviourNodes.Length;

		PrioritySelectorNode protectBuildingNode = new PrioritySelectorNode((uint)nodeLength);
		for (uint i = 0; i < nodeLength; i++)
		{
			protectBuildingNode.SetChildNode(i, attackBehaviourNodes[i]);
		}

		CharaManager charaManager = ManagerBase<CharaManager>.GetInstance();
		// Whether battleData is friendly to the local SelfObject.
		bool isFriendTeam = BattleData.IsFriendTeam(charaManager.SelfObject, battleData);

		// 手前建物への方向
		Func<BattleData, BattleData, bool> enemyDirFunc = BehaviourTreeHelper.GetEnemyDirection(battleData);

		// 敵モブ or 手前の建物の攻撃行動
		SequenceNode moveToForeAttackNode = new SequenceNode(2);
		moveToForeAttackNode.SetChildNode(0, new MoveToForeFrontBuildingBehaviour(aiBase, enemyDirFunc, false));
		moveToForeAttackNode.SetChildNode(1, new MoveAroundBehaviour(aiBase));

		// ターゲットに近い場合は目標を建物から敵に変更
		PrioritySelectorNode preventProtectNode  = new PrioritySelectorNode(2);
		// Priority order: the given attacks, gated by the 15-unit forefront building distance
		// check, come first; otherwise move to the front building, then move around.
		preventProtectNode.SetChildNode(0, new ForefrontBuildingDistanceDecorator(protectBuildingNode, aiBase, isFriendTeam, 15f));
		preventProtectNode.SetChildNode(1, moveToForeAttackNode);

		// HPに応じて攻撃行動を選ぶ
		DecoratorNode allocationDecolator = new AttackHPDecorator(preventProtectNode, aiBase);
		return allocationDecolator;
	}

	/// <summary>確率テーブルでスキルを選択するオブジェクトを返す</summary>
	/// <param name="battleData">バトルデータ</param>
	/// <param name="probabilities">各スキルの選択確率</param>
	/// <returns>確率テーブルスキルセレクター</returns>
	public static SkillSelectorBase GetProbabilitySkillSelector(BattleData battleData, float[] probabilities)
	{
		List<SKILL_DATA> skillDates = new List<SKILL_DATA>();
		Dictionary<uint, BattleSkillParam> battleSkillParams = battleData.GetSkillList();
		foreach (BattleSkillParam battleSkillParam in battleSkillParams.Values)
		{
			// Skills follow the dictionary's enumeration order, which the probabilities array must
			// match index for index.
			skillDates.Add(battleSkillParam.GetSkillData());
		}

		return new ProbabilityTableSkillSelector(battleData, skillDates.ToArray(), probabilities);
	}
}
