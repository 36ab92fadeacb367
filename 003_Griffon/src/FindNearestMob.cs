/*
 * Asks the AI for the nearest MOB-type mob of its own team within a squared-distance limit, with
 * an optional extra condition.
 */
using UnityEngine;
using BehaviourTreeAI;
using Solleren.Griffon;
using System;

public class FindNearestMob : FindObjectBase
{
	private AIBase m_objAI;
	private float m_limitSqrDistance;
	private Func<BattleData, bool> m_conditionFunc;
	
	public FindNearestMob(AIBase ai, float limitSqrDistance)
	: this(ai, limitSqrDistance, null)
	{
	}
	
	public FindNearestMob(AIBase ai, float limitSqrDistance, Func<BattleData, bool> customConditionFunc)
	{
		m_objAI = ai;
		// The limit is stored and passed on already squared, so a 3-unit radius needs 9.
		m_limitSqrDistance = limitSqrDistance;
		m_conditionFunc = customConditionFunc;
	}
	
	public override BattleData FindObject()
	{
		BattleData result = m_objAI.GetNearestMob(Solleren.Griffon.Network.MOB_TYPE.MOB, m_objAI.battleData.TeamId, m_limitSqrDistance, m_conditionFunc);
		return result;
	}
}
