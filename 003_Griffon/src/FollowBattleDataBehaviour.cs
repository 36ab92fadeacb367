/*
 * Follows one object found by the finder. It keeps re-issuing an AIApproach that holds the follow
 * distance, and reports FAILURE only when no object is found.
 */
using UnityEngine;
using BehaviourTreeAI;

public class FollowBattleDataBehaviour : BehaviourTreeAI.ActionNode
{
	private AIBase m_objAI;
	private BattleData m_followedObjBattleData;
	private AIApproach m_approachAI;
	private FindObjectBase m_findMethod;
	private float m_followDistance;
	
	public FollowBattleDataBehaviour(AIBase ai, FindObjectBase findMethod, float followDistance)
	{
		m_objAI = ai;
		m_findMethod = findMethod;
		m_approachAI = new AIApproach(followDistance, float.MaxValue);
	}
	
	public override void Init()
	{
		base.Init();
		m_followedObjBattleData = null;
	}
	
	protected override BehaviourTreeStatus UpdateActionNodeBehaviour() 
	{
		// The target is looked up only once after Init and is then kept, even if it dies, until
		// Init runs again.
		if(null == m_followedObjBattleData)
		{
			m_followedObjBattleData = m_findMethod.FindObject();
			if(null == m_followedObjBattleData)
			{
				return BehaviourTreeStatus.FAILURE;
			}
			else
			{
				m_approachAI.ForceTarget(m_followedObjBattleData);	
			}
		}
		
		// The approach action is re-installed on every tick, not only when the target is first
		// set.
		m_objAI.StopAndSetActiveAction(m_approachAI);
			
		return BehaviourTreeStatus.RUNNING;
	}
}
