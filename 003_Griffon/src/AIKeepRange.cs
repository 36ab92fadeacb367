/*
 * Keeps the AI object at a set left-right (x) and front-back (z) spacing from its target, or moves
 * it away in x when it is set to leave. Each frame it compares the offset to the target against
 * the two distances and then moves mostly along whichever axis still needs correcting, through
 * AIMove's timer and RequestMove.
 */
using System;
using UnityEngine;

/// <summary>
/// ターゲットオブジェクトと一定の距離を保ちます
/// </summary>
public class AIKeepRange : AIMove
{
    private float m_xDistance = 0;
    private float m_zDistance = 0;
    private bool m_isLeave = false;

    //---
    public AIKeepRange()
    {
        // The distances default to 0 and the move time is left unset, so no time limit applies.
        m_actionUpdate = UpdateAlignMove;
    }

    /// <summary>
    /// コンストラクタ
    /// ターゲットオブジェクトと、一定の距離を保ちます
    /// </summary>
    /// <param name="x_distance">左右の距離</param>
    /// <param name="z_distance">前後の距離</param>
    /// <param name="isLeave">離れるか？</param>
    public AIKeepRange(float x_distance, float z_distance, bool isLeave)
    {
        m_xDistance = x_distance;
        m_zDistance = z_distance;
        // float.MaxValue makes the timer effectively never expire.
        m_moveTime = float.MaxValue;
        m_actionUpdate = UpdateAlignMove;
        m_isLeave = isLeave;
    }

    /// <summary>
    /// コンストラクタ
    /// ターゲットオブジェクトと、一定の距離を保ちます
    /// </summary>
    /// <param name="x_distance">左右の距離</param>
    /// <param name="z_distance">前後の距離</param>
    /// <param name="moveTime">移動時間</param>
    /// <param name="isLeave">離れるか？</param>
    public AIKeepRange(float x_distance, float z_distance, bool isLeave, float moveTime)
    {
        m_xDistance = x_distance;
        m_zDistance = z_distance;
        m_moveTime = moveTime;
        m_actionUpdate = UpdateAlignMove;
        m_isLeave = isLeave;
    }

    //---
    public override AIACTION Type()
    {
        return AIACTION.KEEPRANGE;
    }

    public void SetLeave(bool leave)
    {
        m_isLeave = leave;
    }

    public void SetXDistance(float xDistance)
    {
        m_xDistance = xDistance;
    }

    public void SetZDistance(float zDistance)
    {
        m_zDistance = zDistance;
    }


    //---
    public bool UpdateAlignMove()
    {
        BattleData targetObject = GetTargetObject();
        if( targetObject == null )
        {
            return false;
        }

        // The target is checked before the timer, so the time budget does not tick down while
        // there is no target.
        if( !UpdateTimeLimit() )
        {
            return false;
        }

        Vector3 vec = targetObject.CachedTransform.position - AICore.battleData.CachedTransform.position;

        bool xCondition = false;
        if (m_isLeave)
        {
            // Leaving flips x so that the move goes away from the target, and the condition then
            // means "already farther than m_xDistance".
            vec.x = -vec.x;
            xCondition = m_xDistance < Mathf.Abs(vec.x);
        }
        else
        {
            xCondition = Mathf.Abs(vec.x) < m_xDistance;
        }

        if (xCondition)
        {
            //追い越し
            if (m_zDistance < Mathf.Abs(vec.z))
            {
                // When x is already satisfied but z is too far, x is scaled down to 0.2 so the
                // move runs mostly along z. For example, a non-leaving object with xDistance 2,
                // zDistance 1 and offset (1,0,3) moves along (0.2,0,3) normalized.
                vec.x *= 0.2f;
            }
            else
            {
                //前後の範囲内の場合は移動しない
                return false;
            }
        }
        else
        {
            //前後距離を詰める
            vec.z *= 0.3f;
        }
        RequestMove(vec);
        return true;
    }
}
