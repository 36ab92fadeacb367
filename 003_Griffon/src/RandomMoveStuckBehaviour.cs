/*
 * Behaviour tree action node that nudges a unit which should be moving but has not changed
 * position. Each tick it fails unless the active action or the object state is a move. If the
 * position and the action object have stayed the same for longer than m_stuckTime, it starts a 1.5
 * s directional move in a random flat direction and reports running. Otherwise it records the
 * latest moving state and fails.
 */
using BehaviourTreeAI;
using Griffon;
using Griffon.ObjectState;
using UnityEngine;

public class RandomMoveStuckBehaviour : ActionNode 
{
  private AIBase m_objAI;
  private AIDirectionalMove m_directionalMoveAI;
  private float m_stuckTime = 1f;

  private Vector3 m_randomDestPos = Vector3.zero;

  private float m_lastRandomMoveStartTime;

  private Vector3 m_prevPos = Vector3.zero;
  private AIActionBase m_prevAction;
  private float m_lastMoveTime;

  public RandomMoveStuckBehaviour(AIBase ai)
  {
    m_objAI = ai;
    // The Vector3.one direction is overwritten with a random one before every use.
    m_directionalMoveAI = new AIDirectionalMove(Vector3.one, float.PositiveInfinity);

  }

  public override void Init()
  {
    base.Init();
    
    if(null != m_objAI.battleData)
    {
      AIActionBase actionAI = m_objAI.GetActiveAction();
      Vector3 myPos = m_objAI.battleData.transform.position;
      SaveLastMovingState(myPos, actionAI);
    }
  }

  protected override BehaviourTreeStatus UpdateActionNodeBehaviour()
  {
    AIActionBase actionAI = m_objAI.GetActiveAction();
    bool isMoving = false;
    if (actionAI != null)
    {
      AIACTION actionType = actionAI.Type();

      isMoving = (actionType == AIACTION.MOVE ||
        actionType == AIACTION.KEEPRANGE ||
        actionType == AIACTION.APPROACH ||
        actionType == AIACTION.APPROACHPOINT);
    }

    OBJECT_STATE objectState = m_objAI.battleData.StateCtrl.GetActiveState();
    isMoving |= OBJECT_STATE.MOVE == objectState;

    Vector3 curPos = m_objAI.battleData.transform.position;
    // A null or non-moving action resets the stuck timer, so time spent waiting or attacking never
    // counts as being stuck.
    if (actionAI == null || (actionAI != m_directionalMoveAI && false == isMoving))
    {
      SaveLastMovingState(curPos, actionAI);
      return BehaviourTreeStatus.FAILURE;
    }

    // For 1.5 s after a random move starts, the node keeps running without checking again; this
    // matches the move time set below.
    if (Time.time - m_lastRandomMoveStartTime <= 1.5f)
    {
      return BehaviourTreeStatus.RUNNING;
    }

    // Stuck means the unit moved less than 0.01 units (0.0001 squared) under the same action
    // object. With m_stuckTime at 1, a unit frozen since t = 10 triggers on the first tick after t
    // = 11.
    if ((m_prevPos - curPos).sqrMagnitude <= 0.0001f && actionAI == m_prevAction)
    {
      if (Time.time - m_lastMoveTime > m_stuckTime)
      {
        Vector3 randomDir = Random.onUnitSphere;
        // Zeroing y keeps the move flat, and since the vector is not renormalised its length can
        // be below 1.
        randomDir.y = 0f;

        m_directionalMoveAI.SetMoveVector(randomDir);
        m_directionalMoveAI.SetMoveTime(1.5f);
        m_objAI.StopAndSetActiveAction(m_directionalMoveAI);
        m_lastRandomMoveStartTime = Time.time;

        return BehaviourTreeStatus.RUNNING;
      }
    }
    else
    {
      SaveLastMovingState(curPos, actionAI);
    }

    return BehaviourTreeStatus.FAILURE;
  }

  public void SetStuckTime(float stuckTime)
  {
    m_stuckTime = stuckTime;
  }

  private void SaveLastMovingState(Vector3 curPos, AIActionBase curAction)
  {
    m_lastMoveTime = Time.time;
    m_prevAction = curAction;
    m_prevPos = curPos;
  }
}
