/*
 * Finds the nearest enemy building through the AI's Hamiltonian search. The search limit is twice
 * the given distance, and the fixed Vector2 and optional condition are passed along.
 */
using UnityEngine;
using BehaviourTreeAI;
using System;

public class FindNearestEnemyBuilding : FindObjectBase
{
	private const float DISTANCE_RATIO = 2.0f;
	private AIBase m_objAI;
	private float m_limitDistance;
	private Func<BattleData, bool> m_objConditionFunc;
	
	public FindNearestEnemyBuilding(AIBase ai, float limitDistance, Func<BattleData, bool> objConditionFunc)
	{
		m_objAI = ai;
		m_limitDistance = limitDistance;
		m_objConditionFunc = objConditionFunc;
	}
	
	public override BattleData FindObject()
	{
		// A limitDistance of 8 is passed as 16.
		BattleData enemyData = m_objAI.GetNearestEnemyBuildingHamiltonian(m_limitDistance * DISTANCE_RATIO, new Vector2(1.0f, 1.1f), m_objConditionFunc);
		return enemyData;
	}
}
