/*
 * Casts a ray from the AI along a set direction for a set distance and returns the nearest
 * matching object on it.
 */
using UnityEngine;
using System;

/// <summary>
/// Find 1 object in the specific direction. 
/// </summary>
public class FindObjectByDirection : FindObjectBase
{
	private AIBase m_objAI;
	private uint m_requiredObjectType = 65535u;
	private Func<BattleData, bool> m_objConditionFunc;
	private Vector3 m_direction = new Vector3(-1.0f, 0.0f, 0.0f);
	private float m_distance = 3.0f;

	public FindObjectByDirection(AIBase ai, uint requiredObjectType, Vector3 direction, Func<BattleData, bool> objConditionFunc)
	{
		m_requiredObjectType = requiredObjectType;
		m_objAI = ai;
		m_direction = direction;
		m_objConditionFunc = objConditionFunc;
	}
	
	public void SetDistance(float dist)
	{
		m_distance = dist;
	}
	
	public override BattleData FindObject()
	{
		// m_direction is not normalized, so the reach is its length times m_distance. The defaults
		// (-1, 0, 0) and 3 reach 3 units toward negative x, and a direction of length 2 would
		// double that to 6.
		Vector3 targetPos = m_objAI.battleData.CachedTransform.position + m_direction * m_distance;		
		BattleData foundObj = FindObjectBase.FindInBetween(m_objAI.battleData, targetPos, m_requiredObjectType, m_objConditionFunc);
		
		return foundObj;
	}
}
