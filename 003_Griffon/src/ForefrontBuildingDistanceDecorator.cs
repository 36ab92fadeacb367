/*
 * Gates its child by how far the AI has strayed past a team's forefront building. While the AI is
 * on the enemy side of the building and farther than the limit, the decorator returns false and
 * keeps returning false for 10 seconds. When no building can be found, it stops checking and
 * always allows the child.
 */
using BehaviourTreeAI;
using UnityEngine;
using Game.Manager;
using System;

public class ForefrontBuildingDistanceDecorator : DecoratorNode
{
	private const float RETURN_FALSE_TIME = 10.0f;
	
	protected AIBase m_objAI;
	private BattleData m_forefrontBuilding;
	protected float m_remainFalseTime;
	private float m_sqrDistanceLimitToBuilding;
	protected bool m_buildingExists = true;
	
	public ForefrontBuildingDistanceDecorator(BehaviourTreeAI.BaseNode executeNode, AIBase ai, bool _isRightSide, float distanceLimitToBuilding = 15.0f) : base(executeNode) 
	{
		m_objAI = ai;
		isRightSide = _isRightSide;
		// Stored squared so it can be compared with sqrMagnitude. The default limit of 15 becomes
		// 225.
		m_sqrDistanceLimitToBuilding = (float)System.Math.Pow(distanceLimitToBuilding, 2);
	}
	
	private bool isRightSide 
	{
		get;
		set;
	}
	
	public override void Init()
	{
		base.Init();
		m_buildingExists = true;
		m_forefrontBuilding = null;
	}
	
	protected override bool CanExecute() 
	{
		BattleData myBattleData = m_objAI.battleData;

		// Once the lookup has found no building, this stays true until Init resets it.
		if(m_buildingExists == false)
		{
			return true;
		}
			
		// m_remainFalseTime starts at 0, so the first call falls through to the real check.
		m_remainFalseTime -= Time.deltaTime;
		if(m_remainFalseTime > 0.0f)
		{
			return false;
		}

		if(null == m_forefrontBuilding)
		{
			m_forefrontBuilding = GetForefrontBuilding();
			if(null != m_forefrontBuilding)
			{
				// When the building dies, the cached reference is cleared so the next check
				// searches again.
				m_forefrontBuilding.StateCtrl.OnDead += ResetForefrontBuilding;
			}
		}
		
		if(null == m_forefrontBuilding)
		{
			m_buildingExists = false;
			return true;
		}
		
		// The side test compares x only. With isRightSide true, an AI at x 10 beside a building at
		// x 0 gives false, and an AI at x -5 gives true.
		bool isEnemySideObj = (myBattleData.CachedTransform.position.x > m_forefrontBuilding.CachedTransform.position.x) ? !isRightSide : isRightSide;
		if(isEnemySideObj)
		{
			Vector3 toObjVector = myBattleData.CachedTransform.position - m_forefrontBuilding.CachedTransform.position;
			if(toObjVector.sqrMagnitude > m_sqrDistanceLimitToBuilding)
			{
				m_remainFalseTime = RETURN_FALSE_TIME;
				return false;
			}
		}
		
		return true;
	}
	
	protected virtual BattleData GetForefrontBuilding() 
	{
		return ManagerBase<CharaManager>.GetInstance().GetBuilding(m_objAI.battleData.TeamId, BehaviourTreeHelper.GetEnemyDirection(m_objAI.battleData));
	}
	
	private void ResetForefrontBuilding()
	{
		m_forefrontBuilding = null;
	}
}
