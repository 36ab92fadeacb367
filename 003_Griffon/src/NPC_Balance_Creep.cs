/// <summary>
/// Builds the behaviour tree for an NPC that puts minions first. A top selector tries a random move
/// that prevents getting stuck, then the main node, then recovery. The main node tries minion,
/// player, enemy building and creep-following in that order. It passes them to
/// CreateAttackProtectCreepBuildingBehaviourNode and wraps the result in AttackHPDecorator.
/// GetBehaviourTree is static so NPC_ChangeThinking can build this tree for state 3.
/// </summary>
public class NPC_Balance_Creep : SimpleBehaviourTreeNPCAIBase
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
	//   ミニオン → プレイヤー → 敵の建物 → 前進
	//------------
	protected static BehaviourTreeAI.BaseNode CreateMainNode(NpcAIBase npcAIBase)
	{
		// The array order is the attack priority; only the first two entries are swapped compared
		// with NPC_Balance_Player.
		BehaviourTreeAI.BaseNode[] attackBehaviourNodes = new BehaviourTreeAI.BaseNode[]
		{
			CreateAttackMobNode(npcAIBase, npcAIBase.battleData),						// ミニオンを攻撃
			CreateAttackPlayerNode(npcAIBase, npcAIBase.battleData),					// プレイヤーを攻撃
			CreateAttackBuildingNode(npcAIBase, npcAIBase.battleData),					// 建物を攻撃
			CreateFollowCreepNode(npcAIBase, npcAIBase.battleData),						// 前進
		};
		return new AttackHPDecorator(CreateAttackProtectCreepBuildingBehaviourNode(npcAIBase, npcAIBase.battleData, attackBehaviourNodes), npcAIBase);
	}
}
