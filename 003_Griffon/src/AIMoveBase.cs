/*
 * Holds the shared movement state for the move actions: a direction, an optional countdown timer
 * (null means no limit), and a RequestMove helper that feeds a flattened unit vector to the state
 * controller and asks for the MOVE state.
 */
using System; 
using UnityEngine; 

/// <summary>
/// 移動関係の基底になるクラスです
/// </summary>
public abstract class AIMoveBase : AIActionBase
{
    protected Vector3 m_moveVector;
    protected float?  m_moveTime  = null;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public AIMoveBase()
    {
        m_moveVector = Vector3.zero;
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="vec">移動方向</param>
    /// <param name="moveTime">移動時間</param>
    public AIMoveBase(Vector3 vec, float moveTime)
    {
        m_moveVector = vec;
        // Normalizing a zero vector leaves it at zero in Unity.
        m_moveVector.Normalize();
        m_moveTime = moveTime;
    }

    /// <summary>
    /// アクションタイプを取得します
    /// </summary>
    public override AIACTION Type()
    {
        return AIACTION.MOVE;
    }

    /// <summary>
    /// 移動時間を設定します
    /// </summary>
    public void SetMoveTime(float? moveTime)
    {
        m_moveTime = moveTime;
    }

    /// <summary>
    /// 時間切れかどうかを確認します
    /// </summary>
    protected bool UpdateTimeLimit()
    {
        if( m_moveTime != null )
        {
            // Each call uses up one frame's time; starting from 0.5 with 0.2-second frames, the
            // value goes 0.3, 0.1, then -0.1, and the third call returns false. Every call after
            // that also returns false.
            m_moveTime -= Time.deltaTime;
            if( m_moveTime < 0 )
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 終了します
    /// </summary>
    public override void Dispose()
    {
        AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
    }

    /// <summary>
    /// 移動方向を取得します
    /// </summary>
    public Vector3 GetMoveVector()
    {
        return m_moveVector;
    }

    //---【Protected】---
    protected void RequestMove( Vector3 moveVector )
    {
		Vector3 normalizedMovedVector = moveVector.normalized;
		// y is zeroed after normalizing, so any input with a vertical part gives a horizontal
		// vector shorter than 1.
		normalizedMovedVector.y = 0.0f;

        AICore.ObjectStateCtrl.MoveVector = normalizedMovedVector;
        AICore.ObjectStateCtrl.RequestState( Griffon.ObjectState.OBJECT_STATE.MOVE );
    }
	
}
