/*
 * Finds a target with the inner finder, then returns the nearest object of the required type lying
 * on the straight line from the AI to that target. If nothing lies in between, it returns the
 * target itself, and it returns null when there is no target.
 */
using UnityEngine;
using BehaviourTreeAI;
using System;

public class FindObjectInBetween : FindObjectBase
{
	private AIBase m_objAI;
	private uint m_requiredObjectType = 65535u;
	private FindObjectBase m_findTargetMethod;
	private Func<BattleData, bool> m_objConditionFunc;

	public FindObjectInBetween(AIBase ai, uint requiredObjectType, FindObjectBase findTargetMethod, Func<BattleData, bool> objConditionFunc)
	{
		m_requiredObjectType = requiredObjectType;
		m_findTargetMethod = findTargetMethod;
		m_objAI = ai;
		m_objConditionFunc = objConditionFunc;
	}

	public override BattleData FindObject()
	{
		BattleData battleTargetData = m_findTargetMethod.FindObject();
		if(null == battleTargetData) return null;
		Vector3 targetPos = battleTargetData.transform.position;
		
		// The segment ends at the target's position, so the target can itself be returned as the
		// blocking object if it satisfies the type and condition.
		BattleData foundObj = FindObjectBase.FindInBetween(m_objAI.battleData, targetPos, m_requiredObjectType, m_objConditionFunc);
		if(null == foundObj)
		{
			return battleTargetData;
		}
		
		return foundObj;
	}
}
