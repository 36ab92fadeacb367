using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// Wanders around the spot where it started. Each time the AI's active action is not this node's
/// move, it sends the AI to a random nearby point, and it succeeds after 5 seconds, re-arming for
/// the next run.
/// </summary>
public class MoveAroundBehaviour : BehaviourTreeAI.ActionNode 
{
	private const float MOVE_AROUND_TIME = 5.0f;
	private AIBase m_objAI;
	private bool m_isCenterSet;
	private AIMove m_moveAI;
	
	private float m_curMoveAroundTime = MOVE_AROUND_TIME;
	private Vector3 m_centerPos = Vector3.zero;

	public MoveAroundBehaviour(AIBase ai)
	{
		m_objAI = ai;
		m_isCenterSet = false;
		m_moveAI = new AIMove();
	}
	
	protected override BehaviourTreeStatus UpdateActionNodeBehaviour() 
	{
		if(false == m_isCenterSet)
		{
			m_centerPos = m_objAI.CachedTransform.position;
			m_isCenterSet = true;
		}
		
		AIActionBase activeAction = m_objAI.GetActiveAction();
		if((activeAction == null) || (activeAction != m_moveAI))
		{
			// The offset is built from a random point in the unit sphere: y is scaled by 3, x and
			// z are multiplied by it, and y is zeroed. Example: (0.2, 0.5, -0.4) gives y 1.5 and
			// an offset of (0.3, 0, -0.6).
			Vector3 randomPos = Random.insideUnitSphere;
			randomPos.y *= 3;
			randomPos.x *= randomPos.y;
			randomPos.z *= randomPos.y;
			randomPos.y = 0;
			randomPos = m_centerPos + randomPos;
			
			m_moveAI.SetTarget(randomPos, m_centerPos, MOVE_AROUND_TIME);
			m_objAI.StopAndSetActiveAction(m_moveAI);
		}
		
		m_curMoveAroundTime -= Time.deltaTime;
		if(m_curMoveAroundTime < 0)
		{
			// Reset puts the timer back to 5 seconds and clears the centre, so the next run
			// wanders around the AI's new position.
			Reset();
			return BehaviourTreeStatus.SUCCESS;
		}
		
		return BehaviourTreeStatus.RUNNING;
	}

	public override void Reset() 
	{
		m_curMoveAroundTime = MOVE_AROUND_TIME;
		m_isCenterSet = false;
	}
}
