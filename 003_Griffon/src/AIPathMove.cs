/*
 * Follows a list of waypoints in order. SetupMoveVector records the direction to the current
 * waypoint and hands off to UpdateMove, and UpdateMove steers there until the object is close or
 * has overshot. GoToNextPath then advances the index and returns to SetupMoveVector. The action
 * ends when the index passes the last waypoint or the shared timer runs out.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using UnityEngine; 
using Griffon; 
using Griffon.ObjectState; 

/// <summary>
/// 指定した経路へ移動します
/// </summary>
public class AIPathMove : AIMoveBase
{
    private List<Vector3> m_pathList = new List<Vector3>(16);
    private uint          m_curPathIndex = 0;

    protected Vector3     m_targetPosition; // このポジションに向かって移動します 

    public AIPathMove()
    {
         m_actionUpdate = SetupMoveVector;
    }

    /// <summary>
    /// Restart rewinds to the first waypoint but keeps the remaining time on the timer.
    /// </summary>
    public override void Restart()
    {
        m_curPathIndex = 0;
        m_actionUpdate = SetupMoveVector;
    }

    /// <summary>
    /// Clearing does not reset the update step; with an empty list, the next update sees IsFinished
    /// and ends.
    /// </summary>
    public void ClearPath()
    {
        m_pathList.Clear();
        m_curPathIndex = 0;
    }

    public void AddPath( Vector3 path )
    {
        m_pathList.Add( path );
    }

    public bool IsFinished()
    {
        if( m_curPathIndex >= m_pathList.Count )
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //---------------------------------
    // 移動方向の設定
    private bool SetupMoveVector()
    {
        // An empty list finishes at once.
        if( IsFinished() )
        {
            return false;
        }

        m_moveVector = m_pathList[ (int)m_curPathIndex ] - AICore.CachedTransform.position;
        m_actionUpdate = UpdateMove;

        return true;
    }

    //---------------------------------
    // 移動中の更新
    private bool UpdateMove()
    {
        if( m_curPathIndex >= m_pathList.Count || !UpdateTimeLimit() )
        {
            return false;
        }


        // 目的地へ移動

        Vector3 targetPos = m_pathList[ (int)m_curPathIndex ];
        Vector3 currentPos = AICore.battleData.CachedTransform.position;

        // 近いなら次へ
        if( ( targetPos - currentPos ).sqrMagnitude <= 0.1f )
        {
            GoToNextPath();
            return true;
        }

        targetPos = m_pathList[ (int)m_curPathIndex ];
        Vector3 vec = targetPos - currentPos; 

        // 方向が違く成ったら、次へ
        if( Vector3.Dot( m_moveVector, vec ) < 0 )
        {
            GoToNextPath();
            return true;
        }
        RequestMove( vec );

        return true;
    }

    private void GoToNextPath()
    {
        ++m_curPathIndex;
        m_actionUpdate = SetupMoveVector;
    }
}
