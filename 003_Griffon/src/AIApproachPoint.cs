/*
 * Walks the AI toward a fixed world point, m_targetPosition, until it is closer than m_distance.
 * There is no time limit or target lookup. With the parameterless constructor, m_distance stays 0,
 * and since Distance is never below 0 the action does not end by itself.
 */
using UnityEngine;

public class AIApproachPoint : AIMove
{
	float	m_distance;
	
    public AIApproachPoint()
    {
		m_actionUpdate = new ActionUpdate(UpdateApproachMove);
	}
	
	public AIApproachPoint( float distance, Vector3 dest )
    {
        m_distance = distance;
		m_actionUpdate = new ActionUpdate(UpdateApproachMove);
		m_targetPosition = dest;
	}
	
    public override AIACTION Type()
    {
        return AIACTION.APPROACHPOINT;
    }
	
	public void SetDistance( float distance )
    {
		m_distance = distance;
    }
	
	/// <summary>
	/// The point can be changed while the action runs. The next update aims at the new point.
	/// </summary>
	public void SetTargetPosition( Vector3 dest )
	{
		m_targetPosition = dest;
	}

	public bool UpdateApproachMove()
    {
		Vector3 moveVector = m_targetPosition - AICore.battleData.CachedTransform.position;
		if ( Vector3.Distance(m_targetPosition, AICore.battleData.CachedTransform.position) < m_distance) {
			//近くまで来た場合は終了
			return false;
		}
	
    	RequestMove( moveVector );
		
        return true;
    }
}
