/*
 * Walks the AI directly away from its target until it is further than m_distance, the time runs
 * out, or there is no target. The one-argument constructor sets float.MaxValue as the limit. About
 * every 0.1 s it checks whether the last frame moved less than 0.01 on both x and z while the away
 * vector still had room on both. If so, it steps the m_isHungX/m_isHungZ flags forward once, and
 * each flagged axis is left out of the move.
 */
using UnityEngine;

public class AIAway : AIMove
{
    Vector3	m_prePosition;
    float	m_distance;
    bool    m_isHungX;
    bool    m_isHungZ;
    /// <summary>
    /// This is the time since the last stall check. It is reset to 0 after each check.
    /// </summary>
    float   m_workTime = 0;


    public AIAway( float distance )
    {
        m_distance = distance;
	    m_moveTime = float.MaxValue;
        m_actionUpdate = new ActionUpdate(UpdateAwayMove);
    }
	
    public AIAway( float distance, float moveTime )
    {
        m_distance = distance;
	    m_moveTime = moveTime;
        m_actionUpdate = new ActionUpdate(UpdateAwayMove);
    }
	
    public override AIACTION Type()
    {
        return AIACTION.AWAY;
    }

	public bool UpdateAwayMove()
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
        
        Vector3 moveVector = AICore.battleData.CachedTransform.position - targetBattleData.CachedTransform.position;

        // The action ends only when the AI is strictly further than the distance.
        if (m_distance < Vector3.Distance(targetBattleData.CachedTransform.position, AICore.battleData.CachedTransform.position))
        {
            //十分に離れたので終了
            return false;
        }

        // m_prePosition is refreshed on every call, so this measures one frame's movement even
        // though the check runs only about every 0.1 s.
        if( 0.1f < m_workTime )
        {
            float preFrameMoveX = Mathf.Abs(AICore.battleData.CachedTransform.position.x-m_prePosition.x);
            float preFrameMoveZ = Mathf.Abs(AICore.battleData.CachedTransform.position.z-m_prePosition.z);

            bool isHungX = (preFrameMoveX < 0.01f && 0.01f < Mathf.Abs(moveVector.x));
            bool isHungZ = (preFrameMoveZ < 0.01f && 0.01f < Mathf.Abs(moveVector.z));

            // Each stall moves the flags one step through a cycle: none, then Z blocked, then both
            // blocked, then X blocked, then none again. This tries different axis combinations in
            // turn.
            if( isHungX && isHungZ )
            {
                if(m_isHungZ)
                {
                    if(m_isHungX)
                    {
                        //両方挟まっている場合はZだけ詰まってる状態とする
                        m_isHungZ = false;
                    }
                    else
                    {
                        //Z時だけ張まっている場合はX詰まり
                        m_isHungX = true;
                    }
                }
                else
                {
                    if(m_isHungX)
                    {
                        //X時だけ詰まっているならXならび通常移動
                       m_isHungX = false;
                    }
                    else
                    {
                        //まだ状態変化していない場合は通常移動状態
                        //通常はZ移動なのでZ移動可能に
                        m_isHungZ = true;
                    }
                }
            }

            
            

            m_workTime = 0;
        }
        else
        {
            m_workTime += Time.deltaTime;
        }

        // A blocked axis gets a zero component. Only the other axis is passed on, and RequestMove
        // receives it as given.
        if(m_isHungX)
        {
            //X方向には何もしない
            moveVector.x = 0;
        }
        if(m_isHungZ)
        {
            //Z移動は出来ない
            moveVector.z = 0;
        }

	    RequestMove(moveVector);
        // This is stored for the next call's stall check.
        m_prePosition = AICore.battleData.CachedTransform.position;

        return true;
    }

}
