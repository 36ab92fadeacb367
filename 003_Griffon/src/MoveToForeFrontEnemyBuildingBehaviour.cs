using UnityEngine;
using BehaviourTreeAI;
using Game.Manager;
using System;
using Solleren.Griffon;

/// <summary>
/// Uses the same walk-to-building logic, but looks the building up among enemy buildings with
/// compareFunc and never forces the in-front check.
/// </summary>
public class MoveToForeFrontEnemyBuildingBehaviour : MoveToForeFrontBuildingBehaviour 
{
	public MoveToForeFrontEnemyBuildingBehaviour(AIBase ai, Func<BattleData, BattleData, bool> _compareFunc) : base(ai, _compareFunc)
	{
	}

	protected override BattleData GetForefrontBuilding() 
	{
		return ManagerBase<CharaManager>.GetInstance().GetEnemyBuilding(compareFunc);
	}
}
