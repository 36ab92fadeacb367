/*
 * Builds the behaviour tree for an NPC that keeps acting. A top priority selector tries a random
 * move that prevents getting stuck, then the main attack logic, then recovery. The main logic
 * tries player, minion, enemy building and creep-following in that order. When all of them fail,
 * it moves to the foremost enemy building and waits 2.5 seconds. GetBehaviourTree is static so
 * NPC_ChangeThinking can build the same tree for itself.
 */
using BehaviourTreeAI;

public class NPC_Aggressive : SimpleBehaviourTreeNPCAIBase
{
	protected override BehaviourTreeAI.BaseNode CreateBehaviourTree()
	{
		return GetBehaviourTree(this);
	}

	public static BehaviourTreeAI.BaseNode GetBehaviourTree(NpcAIBase npcAIBase)
	{
		BehaviourTreeAI.BaseNode mainNode		= CreateMainNode(npcAIBase);
		BehaviourTreeAI.BaseNode recoveryNode	= BehaviourTreeHelper.CreateRecoveryNode(npcAIBase, npcAIBase.battleData);// 回復
		// The child index sets priority: index 0 is tried first, and a later child only runs when
		// the earlier ones fail.
		BehaviourTreeAI.PrioritySelectorNode prioritySelectorNode = new BehaviourTreeAI.PrioritySelectorNode(3);
		prioritySelectorNode.SetChildNode(0, new RandomMoveStuckBehaviour(npcAIBase));	// ランダムで移動して詰まり防止
		prioritySelectorNode.SetChildNode(1, mainNode);
		prioritySelectorNode.SetChildNode(2, recoveryNode);

		return prioritySelectorNode;
	}

	//------------
	// 優先順位 : 
	//   プレイヤー → ミニオン → 敵の建物 → 前進
	//------------
	protected static BehaviourTreeAI.BaseNode CreateMainNode(NpcAIBase npcAIBase)
	{
		BehaviourTreeAI.BaseNode[] attackBehaviourNodes = new BehaviourTreeAI.BaseNode[]
		{
			CreateAttackPlayerNode(npcAIBase, npcAIBase.battleData),					// プレイヤーを攻撃
			CreateAttackMobNode(npcAIBase, npcAIBase.battleData),						// ミニオンを攻撃
			CreateAttackBuildingNode(npcAIBase, npcAIBase.battleData),					// 建物を攻撃
			CreateFollowCreepNode(npcAIBase, npcAIBase.battleData),						// 前進
		};
		return CreateAttackOrWaitInFrontEnemyBuildingBehaviourNode(npcAIBase, attackBehaviourNodes);
	}

	// attackBehaviourNodesを引数にしているものの攻撃対象選定失敗でも場合によっては待機行動(移動)するので注意
	protected static BehaviourTreeAI.BaseNode CreateAttackOrWaitInFrontEnemyBuildingBehaviourNode(NpcAIBase npcAIBase, params BehaviourTreeAI.BaseNode[] attackBehaviourNodes)
	{
		// The selector size follows the array length, so adding a node to the array needs no other
		// change.
		uint nodeNum = (uint)attackBehaviourNodes.Length;
		BehaviourTreeAI.PrioritySelectorNode attackSelector = new BehaviourTreeAI.PrioritySelectorNode(nodeNum);
		for(uint i = 0; i < nodeNum; ++i)
		{
			attackSelector.SetChildNode(i, attackBehaviourNodes[i]);
		}
		// The comparison that MoveToForeFrontEnemyBuildingBehaviour uses to choose which enemy
		// building to head for.
		System.Func<BattleData, BattleData, bool> prioritizeNearestEnemyBuildingFunc = BehaviourTreeHelper.GetEnemyDirection(npcAIBase.battleData);

		AIActionBase waitActionBase = new AIWait(2.5f);
		// In a sequence, the 2.5-second wait only runs after the move to the building succeeds.
		BehaviourTreeAI.SequenceNode moveAndWait = new BehaviourTreeAI.SequenceNode(2);
		moveAndWait.SetChildNode(0, new MoveToForeFrontEnemyBuildingBehaviour(npcAIBase, prioritizeNearestEnemyBuildingFunc));
		moveAndWait.SetChildNode(1, new ActionBehaviour(npcAIBase, waitActionBase));

		BehaviourTreeAI.PrioritySelectorNode selector = new BehaviourTreeAI.PrioritySelectorNode(2);
		selector.SetChildNode(0, attackSelector);
		selector.SetChildNode(1, moveAndWait);

		// The HP decorator wraps both the attack choices and the move-and-wait fallback.
		BehaviourTreeAI.DecoratorNode attackHPDecorator = new AttackHPDecorator(selector, npcAIBase);

		return attackHPDecorator;
	}
}
