/*
 * Moves the AI object with its facing held fixed, so it travels without turning toward the
 * direction of travel. In time mode (m_isMoveByTime) it heads straight away from its target every
 * frame until the timer ends. In position mode it heads toward m_targetPosition and stops on
 * overshoot, when the dot product with the starting direction goes below 0. Dispose releases the
 * fixed facing and zeroes MoveVector.
 */
using System; 
using UnityEngine; 


/// <summary>
/// 背面移動します。
/// </summary>
public class AIMoveBackwards : AIMoveBase
{
    protected Vector3 m_targetPosition; // このポジションに向かって移動します 

    private bool m_isMoveByTime = false; // 時間をもとに移動する


    public AIMoveBackwards() { }
    
    /// <summary>
    /// コンストラクタ
    /// 移動先を指定して、移動します
    /// </summary>
    /// <param name="targetPosition">移動先のポジション</param>
    /// <param name="ctrlObject">時間経過で移動先が分からなくなるのでキャラオブジェクトのポインタが必要</param>
    public AIMoveBackwards(Vector3 targetPosition, GameObject ctrlObject)
    {
        // ctrlObject must be non-null, since its position is read to fix the starting direction
        // used for overshoot detection. No timer is set in this constructor.
        m_moveVector = targetPosition - ctrlObject.transform.position;
        m_moveVector.Normalize();                
        m_targetPosition = targetPosition;
        m_actionUpdate = UpdateMove;
    }

    public AIMoveBackwards(Vector3 relativePos, Vector3 pos, float moveTime)
        :base(relativePos, moveTime)
    {
        // The base constructor has already normalized relativePos into m_moveVector, which is the
        // overshoot reference for the world target pos + relativePos.
        m_isMoveByTime = false;

        m_targetPosition = relativePos + pos;
        m_moveTime = moveTime;

        m_actionUpdate = UpdateMove;
    }

    /// <summary>
    /// コンストラクタ
    /// 自分から指定時間離れるように移動します
    /// </summary>
    /// <param name="moveTime">移動させる時間</param>
    public AIMoveBackwards( float moveTime )
    {
        SetMoveTime( moveTime );
    }

    //---
    public void SetMoveTime( float moveTime )
    {
        // A call with a plain float binds to this overload rather than the base
        // SetMoveTime(float?), and it also switches the action into time mode.
        m_isMoveByTime = true;

        m_moveTime = moveTime;
        m_actionUpdate = UpdateMove;
    }

    //---
    public override void Dispose()
    {
        AICore.ObjectStateCtrl.MoveVector = Vector3.zero;

        AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = false;
    }

    /// <summary>
    /// 移動を更新します
    /// </summary>
    public bool UpdateMove()
    {
        // The flag is set on every update, not just once, so facing stays fixed for as long as the
        // action runs.
        AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = true;

        if( !UpdateTimeLimit() )
        {
            return false;
        }

        Vector3 vec = Vector3.zero;
        if( m_isMoveByTime )
        {
            //対象(AIControlObject)の逆ベクトル方向に移動
            BattleData targetObject = GetTargetObject();
            if( targetObject == null )
            {
                return false;
            }
            // The vector points from the target to this object, so the move always leads directly
            // away from the target's current position.
            vec = AICore.battleData.CachedTransform.position - targetObject.CachedTransform.position;
        }
        else
        {
            vec = m_targetPosition - AICore.battleData.CachedTransform.position;

            if( Vector3.Dot( m_moveVector,vec ) < 0 )
            {
                return false;
            }
        }

        RequestMove(vec);
        return true;
    }
}
