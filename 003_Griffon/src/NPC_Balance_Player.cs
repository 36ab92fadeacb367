/// <summary>
/// Builds the behaviour tree for an NPC that puts players first. A top selector tries a random move
/// that prevents getting stuck, then the main node, then recovery. The main node tries player,
/// minion, enemy building and creep-following in that order. It passes them to
/// CreateAttackProtectCreepBuildingBehaviourNode and wraps the result in AttackHPDecorator.
/// GetBehaviourTree is static so NPC_ChangeThinking can build this tree for state 1, its default.
/// </summary>
public class NPC_Balance_Player : SimpleBehaviourTreeNPCAIBase
{
	protected override BehaviourTreeAI.BaseNode CreateBehaviourTree()
	{
		return GetBehaviourTree(this);
	}

	public static BehaviourTreeAI.BaseNode GetBehaviourTree(NpcAIBase npcAIBase)
	{
		BehaviourTreeAI.BaseNode mainNode		= CreateMainNode(npcAIBase);
		BehaviourTreeAI.BaseNode recoveryNode	= BehaviourTreeHelper.CreateRecoveryNode(npcAIBase, npcAIBase.battleData);// 回復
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
		// The array order is the attack priority; it matches NPC_Aggressive, but the result goes
		// through the protect-creep builder instead.
		BehaviourTreeAI.BaseNode[] attackBehaviourNodes = new BehaviourTreeAI.BaseNode[]
		{
			CreateAttackPlayerNode(npcAIBase, npcAIBase.battleData),					// プレイヤーを攻撃
			CreateAttackMobNode(npcAIBase, npcAIBase.battleData),						// ミニオンを攻撃
			CreateAttackBuildingNode(npcAIBase, npcAIBase.battleData),					// 建物を攻撃
			CreateFollowCreepNode(npcAIBase, npcAIBase.battleData),						// 前進
		};
		return new AttackHPDecorator(CreateAttackProtectCreepBuildingBehaviourNode(npcAIBase, npcAIBase.battleData, attackBehaviourNodes), npcAIBase);
	}
}
