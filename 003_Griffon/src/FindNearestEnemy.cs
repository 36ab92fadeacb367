/*
 * Finds the nearest enemy of the required target type through the AI's Hamiltonian search. The
 * search limit is doubled and passed along with the fixed Vector2 and the optional condition.
 */
using UnityEngine;
using BehaviourTreeAI;
using System;

public class FindNearestEnemy : FindObjectBase
{
	private const float DISTANCE_RATIO = 2.0f;
	private AIBase m_objAI;
	private uint m_requiredTargetType = 65535u;
	private float m_limitDistance;
	private Func<BattleData, bool> m_objConditionFunc;
	
	public FindNearestEnemy(AIBase ai, uint requiredTargetType, float limitDistance, Func<BattleData, bool> objConditionFunc)
	{
		m_objAI = ai;
		m_limitDistance = limitDistance;
		m_requiredTargetType = requiredTargetType;
		m_objConditionFunc = objConditionFunc;
	}
	
	public override BattleData FindObject()
	{
		// Example: a limitDistance of 5 searches up to 10.
		BattleData enemyData = m_objAI.GetNearestEnemyHamiltonian(m_requiredTargetType, m_limitDistance * DISTANCE_RATIO, new Vector2(1.0f, 1.1f), m_objConditionFunc);
		return enemyData;
	}
}
