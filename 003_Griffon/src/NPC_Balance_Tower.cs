/// <summary>
/// Builds the behaviour tree for an NPC that puts enemy buildings first. A top selector tries a
/// random move that prevents getting stuck, then the main node, then recovery. The main node tries
/// enemy building, player, minion and creep-following in that order. It passes them to
/// CreateAttackProtectCreepBuildingBehaviourNode and wraps the result in AttackHPDecorator.
/// GetBehaviourTree is static so NPC_ChangeThinking can switch to this tree when an enemy building
/// is weak.
/// </summary>
public class NPC_Balance_Tower : SimpleBehaviourTreeNPCAIBase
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
	//   敵の建物 → プレイヤー → ミニオン → 前進
	//------------
	protected static BehaviourTreeAI.BaseNode CreateMainNode(NpcAIBase npcAIBase)
	{
		// The building attack comes first here; the later entries are only tried when it fails.
		BehaviourTreeAI.BaseNode[] attackBehaviourNodes = new BehaviourTreeAI.BaseNode[]
		{
			CreateAttackBuildingNode(npcAIBase, npcAIBase.battleData),					// 建物を攻撃
			CreateAttackPlayerNode(npcAIBase, npcAIBase.battleData),					// プレイヤーを攻撃
			CreateAttackMobNode(npcAIBase, npcAIBase.battleData),						// ミニオンを攻撃
			CreateFollowCreepNode(npcAIBase, npcAIBase.battleData),						// 前進
		};
		return new AttackHPDecorator(CreateAttackProtectCreepBuildingBehaviourNode(npcAIBase, npcAIBase.battleData, attackBehaviourNodes), npcAIBase);
	}
}
