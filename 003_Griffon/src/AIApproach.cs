/*
 * Walks the AI straight toward its current target. It stops when it is within a set distance, when
 * the time limit runs out, or when there is no target. Each call re-aims at the target's current
 * position, so it follows a moving target.
 */
using UnityEngine;

public class AIApproach : AIMove
{
    /// <summary>
    /// Squares are compared so no square root is needed. A distance of 3 is stored as 9.
    /// </summary>
    private float m_sqrDistance;	// Distanceの2乗
	
    public AIApproach( float distance, float moveTime )
    {
        m_sqrDistance = distance * distance;
		m_moveTime = moveTime;
        m_actionUpdate = new ActionUpdate(UpdateApproachMove);
    }
	
    public override AIACTION Type()
    {
        return AIACTION.APPROACH;
    }

    public void SetDistance( float distance )
    {
		m_sqrDistance = distance * distance;
    }

	public bool UpdateApproachMove()
    {
        BattleData targetBattleData = GetTargetObject();
        if ( null == targetBattleData )
        {
            return false;
        }

        if ( !UpdateTimeLimit() )
        {
            return false;
        }

        Vector3 moveVector = targetBattleData.CachedTransform.position - AICore.battleData.CachedTransform.position;

        // The action ends when the AI is strictly closer than the distance. Being exactly at the
        // distance still moves.
        if ((targetBattleData.CachedTransform.position - AICore.battleData.CachedTransform.position).sqrMagnitude < m_sqrDistance)
        {
            //近くまで来た場合は終了
            return false;
        }

        RequestMove( moveVector );

        return true;
    }
}
