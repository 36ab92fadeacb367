using BehaviourTreeAI;
using UnityEngine;
using Game.Manager;

/// <summary>
/// Applies the same distance gate, but measures against the enemy forefront building in the AI's
/// enemy direction and uses the default 15-unit limit.
/// </summary>
public class ForefrontEnemyBuildingDistanceDecorator : ForefrontBuildingDistanceDecorator
{
	public ForefrontEnemyBuildingDistanceDecorator(BehaviourTreeAI.BaseNode executeNode, AIBase ai, bool _isRightSide) : base(executeNode, ai, _isRightSide) 
	{
	}
	
	protected override BattleData GetForefrontBuilding() 
	{
		return ManagerBase<CharaManager>.GetInstance().GetEnemyBuilding(BehaviourTreeHelper.GetEnemyDirection(m_objAI.battleData));
	}
}
