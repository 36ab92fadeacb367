/*
 * Sends the AI to a point 5 units along x from a building chosen through compareFunc. The AI is
 * re-targeted on every tick and the node succeeds within 4 units. The building's death hook clears
 * it so another is looked up. The x side is fixed on first use.
 */
using UnityEngine;
using BehaviourTreeAI;
using Game.Manager;
using System;
using Solleren.Griffon;

/// <summary>
/// Walks to 5 units in front of the chosen building and succeeds once within 4 units of that point
/// and, when forced, in front per compareFunc.
/// </summary>
public class MoveToForeFrontBuildingBehaviour : BehaviourTreeAI.ActionNode 
{
	/// <summary>
	/// Squared so it can be compared with sqrMagnitude: 4 units.
	/// </summary>
	private const float MIN_SQR_DIST_TO_BUILDING = 4 * 4;
	private AIBase m_objAI;
	private BattleData m_forefrontBuilding;
	private AIMove m_moveAI;
	private bool m_forceInFront;
	private float xDirection;
	
	protected Func<BattleData, BattleData, bool> compareFunc;
	
	public MoveToForeFrontBuildingBehaviour(AIBase ai, Func<BattleData, BattleData, bool> _compareFunc, bool forceInFront = false)
	{
		compareFunc = _compareFunc;
		m_objAI = ai;
		m_moveAI = new AIMove();
		m_forceInFront = forceInFront;
	}
	
	private bool isRightSide 
	{
		get;
		set;
	}
	
	protected override BehaviourTreeStatus UpdateActionNodeBehaviour() 
	{
		BattleData myBattleData = m_objAI.battleData;
		if(null == m_forefrontBuilding)
		{
			m_forefrontBuilding = GetForefrontBuilding();
			if(null != m_forefrontBuilding)
			{
				m_forefrontBuilding.StateCtrl.OnDead += ResetForefrontBuilding;
			}
		}

		if(null == m_forefrontBuilding) return BehaviourTreeStatus.FAILURE;
		
		// xDirection is computed once and kept even if a different building is picked later. It is
		// -1 when IsFriendTeam(SelfObject, building) returns true, and 1 otherwise.
		if(xDirection == 0)
		{
			bool isEnemyBuilding = BattleData.IsFriendTeam(ManagerBase<CharaManager>.GetInstance().SelfObject, m_forefrontBuilding);
			xDirection = isEnemyBuilding ? -1 : 1;
		}
		
		Vector3 targetPos = m_forefrontBuilding.CachedTransform.position;
		targetPos.x += 5 * xDirection;
		// Re-issued every tick with the current position as the start, so the move always aims
		// from where the AI now is.
		m_moveAI.SetTarget(targetPos, myBattleData.CachedTransform.position, 0.3f);
		m_objAI.StopAndSetActiveAction(m_moveAI);
		
		Vector3 toObjVector = targetPos - myBattleData.CachedTransform.position;
		// Example: building at x 20, xDirection -1, so the target is x 15. An AI at x 13 has
		// sqrMagnitude 4, which is within 16, so the node succeeds if CheckIsInFront also passes.
		if(CheckIsInFront() && (toObjVector.sqrMagnitude <= MIN_SQR_DIST_TO_BUILDING))
		{
			return BehaviourTreeStatus.SUCCESS;
		}
		
		return BehaviourTreeStatus.RUNNING;
	}
	
	private bool CheckIsInFront()
	{
		bool checkForceInFront = true;
		// Without forceInFront only the distance matters. With it, compareFunc(self, building)
		// must also hold.
		if(m_forceInFront)
		{
			checkForceInFront = compareFunc(m_objAI.battleData, m_forefrontBuilding);
		}
		
		return checkForceInFront;
	}

	protected virtual BattleData GetForefrontBuilding() 
	{
		return ManagerBase<CharaManager>.GetInstance().GetBuilding(m_objAI.battleData.TeamId, compareFunc);
	}
	
	private void ResetForefrontBuilding()
	{
		m_forefrontBuilding = null;
	}
}
