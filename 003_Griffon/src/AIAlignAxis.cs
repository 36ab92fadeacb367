/*
 * Moves the AI along one world axis until its x or z coordinate matches the target's, with an
 * optional time limit. UpdateMove runs through the delegate on each Update call. It builds a goal
 * that keeps the AI's own position but copies only the target's x (AXIS_X) or z (AXIS_Z). It
 * records the first offset toward that goal and keeps requesting MOVE until the remaining offset
 * points the other way or is zero. Restart clears the recorded offset so the next call takes a
 * fresh one.
 */
using UnityEngine;

public class AIAlignAxis : AIActionBase
{
    public enum ALIGNAXIS
    {
        AXIS_X = 0,         //! 縦軸の整列
        AXIS_Z = 1,         //! 横軸の整列
    };

    protected Vector3? m_moveVector;
    protected ALIGNAXIS m_alignAxis;

    /// <summary>
    /// A null value means no time limit. Otherwise it holds the seconds left, counted down by
    /// UpdateTimeLimit.
    /// </summary>
    protected float? m_moveTime = null;

    public AIAlignAxis( ALIGNAXIS alignAxis )
    {
        m_actionUpdate = new ActionUpdate(UpdateMove);
        m_alignAxis = alignAxis;
    }
	
	public AIAlignAxis( ALIGNAXIS alignAxis, float moveTime)
    {
        m_actionUpdate = new ActionUpdate(UpdateMove);
        m_alignAxis = alignAxis;
		m_moveTime = moveTime;
    }

    public override AIACTION Type()
    {
        return AIACTION.ALIGNAXIS;
    }

    public void SetMoveTime( float? moveTime )
    {
        m_moveTime = moveTime;
    }

    // ターゲットの位置を更新する
    public void Restart( ALIGNAXIS alignAxis, float? moveTime )
    {
        m_alignAxis = alignAxis;
        SetMoveTime(moveTime);
        m_moveVector = null;
    }
    
    /// <summary>
    /// The AI turns to face the enemy first, then only the direction of the offset is sent, because
    /// it is normalized.
    /// </summary>
    protected void RequestMove( Vector3 moveVector )
    {
        AICore.FaceEnemy();

       AICore.ObjectStateCtrl.MoveVector = moveVector.normalized;
       AICore.ObjectStateCtrl.RequestState( Griffon.ObjectState.OBJECT_STATE.MOVE );
    }

    /// <summary>
    /// The count drops by Time.deltaTime on every call. It returns false once it goes below zero,
    /// so 0.5 s at 60 fps ends after about 31 calls. When there is no limit it always returns true.
    /// </summary>
    protected bool UpdateTimeLimit()
    {
        if ( null != m_moveTime )
        {
            m_moveTime -= Time.deltaTime;
            if ( m_moveTime < 0 )
            {
                return false;
            }
        }
        return true;
    }

    public bool UpdateMove()
    {
        if ( !UpdateTimeLimit() )
        {
            return false;
        }
        
	    // 行動対象を検索する
		BattleData targetObject = GetTargetObject();
		if( null == targetObject)
		{
			return false;
        }
        
        Vector3 goalPosition = AICore.battleData.CachedTransform.position;

        if ( m_alignAxis == ALIGNAXIS.AXIS_Z )
        {
            // 横軸を整列させる
            goalPosition.z = targetObject.CachedTransform.position.z;
        }
        else if ( m_alignAxis == ALIGNAXIS.AXIS_X )
        {
            // 縦軸を整列させる
            goalPosition.x = targetObject.CachedTransform.position.x;
        }

        // The first offset is kept for the whole action so later offsets can be compared against
        // the starting direction.
        if ( null == m_moveVector )
        {
            m_moveVector = goalPosition - AICore.battleData.CachedTransform.position;
            m_moveVector.Value.Normalize();
        }

        // Only the sign of the dot product counts. For example, starting at x=0 with a target at
        // x=5 gives a recorded offset of (5,0,0). After overshooting to x=5.2 the offset is
        // (-0.2,0,0), the dot product is negative, and the action ends. A zero offset also ends
        // it.
        Vector3 moveVector = goalPosition - AICore.battleData.CachedTransform.position;

        // 反対方向だった場合ターゲット軸についた状態
        if (0 >= Vector3.Dot(m_moveVector.Value, moveVector))
        {
            return false;
        }
        RequestMove(moveVector);

        return true;
    }
}
