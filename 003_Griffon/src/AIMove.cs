/*
 * Moves the AI object toward a fixed world position and stops once it has passed that position or
 * its optional timer runs out. SetTarget must be called to install the update step.
 */
using System;
using UnityEngine; 
using Griffon;
using Griffon.ObjectState;


/// <summary>
/// This is also the base of AIKeepRange and AIMoveRandomlyRange, which set their own update step
/// and fields.
/// </summary>
public class AIMove : AIMoveBase
{
    protected Vector3 m_targetPosition; // このポジションに向かって移動します 



    public AIMove() { }

	//---
	public void SetTarget( Vector3 targetPosition, Vector3 objectPos, float? moveTime )
	{
        // The starting direction is kept so that UpdateMove can detect overshoot: once the
        // remaining vector points against it (the dot product is below 0), the target has been
        // passed.
        m_moveVector = targetPosition - objectPos;
        m_moveVector.Normalize();

        SetMoveTime(moveTime);

		m_targetPosition = targetPosition;
        m_actionUpdate = UpdateMove;
	}

    /// <summary>
    /// 移動を更新します
    /// </summary>
    public bool UpdateMove()
    {
        if( !UpdateTimeLimit() )
        {
            return false;
        }

        Vector3 vec = m_targetPosition - AICore.battleData.CachedTransform.position;

        if( Vector3.Dot( m_moveVector, vec ) < 0 )
        {
            return false;
        }
        RequestMove( vec );
        return true;
    }

	/// <summary>
	/// 現在設定されているターゲットポジションを取得します。
	/// </summary>
	/// <returns>The target position.</returns>
	public Vector3 GetTargetPosition()
	{
		return m_targetPosition;
	}
}
