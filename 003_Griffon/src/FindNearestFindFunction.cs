/*
 * Combines several finders. Each one runs in the order it was added, null or dead results are
 * dropped, and the result closest to the AI by squared distance is returned. With no finders, or
 * no living result, it returns null.
 */
using BehaviourTreeAI;
using System.Collections.Generic;
using UnityEngine;

public class FindNearestFindFunction : FindObjectBase
{
	private AIBase m_objAI;
	private List<FindObjectBase> m_findFuncs = new List<FindObjectBase>(2);
	
	public FindNearestFindFunction(AIBase ai)
	{
		m_objAI = ai;
	}
	
	public void AddFindFunction(FindObjectBase findFunc)
	{
		m_findFuncs.Add(findFunc);
	}
	
	public override BattleData FindObject()
	{
		BattleData result = null;
		float minSqrDistance = float.PositiveInfinity;
		foreach(var findFunc in m_findFuncs)
		{
			BattleData otherBattleData = findFunc.FindObject();
			if(null == otherBattleData) continue;
			if(otherBattleData.IsDead) continue;
			
			float distance = (m_objAI.CachedTransform.position - otherBattleData.CachedTransform.position).sqrMagnitude;
			// The strict less-than keeps the earlier finder's result when two are equally distant.
			if(distance < minSqrDistance)
			{
				result = otherBattleData;
				minSqrDistance = distance;
			}
		}
		
		return result;
	}
}
