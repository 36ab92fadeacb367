/// <summary>
/// Builds a behaviour tree that tries a random move that prevents getting stuck, then a plain
/// priority list: attack player, minion, enemy building, then move forward. It has no recovery
/// branch, no AttackHPDecorator and no fallback node. It is built for each instance, not through a
/// static GetBehaviourTree.
/// </summary>
public class NPC_Fool : SimpleBehaviourTreeNPCAIBase
{
	protected override BehaviourTreeAI.BaseNode CreateBehaviourTree()
	{
		BehaviourTreeAI.BaseNode mainNode = CreateMainNode();
		BehaviourTreeAI.PrioritySelectorNode prioritySelectorNode = new BehaviourTreeAI.PrioritySelectorNode(2);
		prioritySelectorNode.SetChildNode(0, new RandomMoveStuckBehaviour(this));	// ランダムで移動して詰まり防止
		prioritySelectorNode.SetChildNode(1, mainNode);

		return prioritySelectorNode;
	}

	//------------
	// 優先順位 : 
	//   プレイヤー → ミニオン → 敵の建物 → 前進
	//------------
	private BehaviourTreeAI.BaseNode CreateMainNode()
	{
		BehaviourTreeAI.BaseNode[] attackBehaviourNodes = new BehaviourTreeAI.BaseNode[]
        {
        	CreateAttackPlayerNode(this, battleData),					// プレイヤーを攻撃
			CreateAttackMobNode(this, battleData),						// ミニオンを攻撃
			CreateAttackBuildingNode(this, battleData),					// 建物を攻撃
			BehaviourTreeHelper.CreateMoveForwardNode(this, battleData),	// 前進
        };
		// The selector size follows the array length, and the order of SetChildNode calls keeps
		// the array order as the priority.
		BehaviourTreeAI.PrioritySelectorNode mainNode = new BehaviourTreeAI.PrioritySelectorNode((uint)attackBehaviourNodes.Length);

		for(uint i = 0; i < attackBehaviourNodes.Length; ++i)
		{
			mainNode.SetChildNode(i, attackBehaviourNodes[i]);
		}
		return mainNode;
	}
}
