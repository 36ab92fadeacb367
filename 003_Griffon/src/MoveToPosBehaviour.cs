/*
 * Behaviour tree action node that moves an AI to a point given by a FindPositionBase, shifted by a
 * random offset and a fixed offset. Each tick first checks arrival. With no path yet, it picks the
 * destination, starts a straight move and requests a path only when FindInBetween returns an
 * object short of the destination. Once the path is ready, it swaps the straight move for a
 * path-following move. A path is dropped once m_recalculatePathTime has passed so that the next
 * tick decides again. The node fails if another action takes over the unit or no valid position is
 * found.
 */
using BehaviourTreeAI;
using UnityEngine;
using AI.Path;
using Game.Manager;

public class MoveToPosBehaviour : ActionNode
{
  private AIBase m_objAI;
  private AIPathBase m_aiPath;
  private Vector3[] m_path;
  private uint m_pathRequestID;
  private FindPositionBase m_findDestPosMethod;
  /// <summary>
  /// Stays at zero until DecidePath computes it, and InitAIPath resets it to zero.
  /// </summary>
  private Vector3 m_finalDest = Vector3.zero;
  private float m_recalculatePathTime = 0.5f;
  /// <summary>
  /// Half-widths, in x and z, of the random ellipse added around the found position.
  /// </summary>
  private Vector2 m_randomDestOffset = Vector2.one;
  /// <summary>
  /// Push away from the found position toward the unit's side: x uses the first component and z the
  /// second.
  /// </summary>
  private Vector2 m_fixedDestOffset = Vector2.zero;
  private AIPathMove m_pathMoveAI;
  private AIMove m_moveAI;

  private float m_lastPathRequestTime;
  /// <summary>
  /// Squared arrival radius. It stays 0 until SetDistThreshold is called, which means only an exact
  /// position counts as arrival.
  /// </summary>
  private float m_sqrDistThreshold;

  public MoveToPosBehaviour(AIBase ai, FindPositionBase findPosMethod)
  {
    m_objAI = ai;
    // Path requests for this node go through the component registered on the unit's game object.
    m_aiPath = PathFindingManager.GetInstance().RegisterAIPathComponent(ai.gameObject);
    m_findDestPosMethod = findPosMethod;

    m_pathMoveAI = new AIPathMove();
    m_moveAI = new AIMove();
    Init();
  }

  public override void Init()
  {
    base.Init();
    InitAIPath();

    if(null != m_aiPath)
    {
      m_aiPath.ShowDebugPath(false);
      m_aiPath.Reset();
    }
  }

  public override void Reset()
  {
    // A running node keeps its path and destination across tree resets, and any other node has
    // them cleared.
    if(m_lastStatus != BehaviourTreeStatus.RUNNING)
    {
      Init();
    }
  }

  protected override BehaviourTreeStatus UpdateActionNodeBehaviour()
  {
    // Before DecidePath runs, m_finalDest is the origin, so a unit standing within the threshold
    // of (0,0,0) succeeds here at once.
    if(HasReachedDest())
    {
      return BehaviourTreeStatus.SUCCESS;
    }

    if(null != m_path)
    {
      // Once m_recalculatePathTime seconds have passed since the request, the path is dropped and
      // the node stays running, so the next tick starts over.
      if(Time.time - m_lastPathRequestTime > m_recalculatePathTime)
      {
        InitAIPath();
        return BehaviourTreeStatus.RUNNING;
      }

      // Finishing the path-following action counts as success.
      if(m_pathMoveAI.IsFinished())
      {
        return BehaviourTreeStatus.SUCCESS;
      }
      else
      {
        // If the unit's active action is no longer this path move, something else has taken
        // control and the node fails.
        AIActionBase activeAI = m_objAI.GetActiveAction();
        if(m_pathMoveAI != activeAI)
        {
          return BehaviourTreeStatus.FAILURE;
        }
      }

      return BehaviourTreeStatus.RUNNING;
    }

    if(m_aiPath.IsPathReady(m_pathRequestID))
    {
      m_path = m_aiPath.GetPath();

      // Skips leading waypoints that are farther from the destination than the unit is. For a unit
      // 5 away, points 7 and 6 away are dropped and walking starts at the first point within 5.
      // The scan stops there, so farther points later in the path are kept.
      uint startIndex = 0;
      Vector3 myPosition = m_objAI.transform.position;
      float minDistSqr = (m_finalDest - myPosition).sqrMagnitude;
      while(startIndex < m_path.Length && (m_finalDest - m_path[startIndex]).sqrMagnitude > minDistSqr)
      {
        ++startIndex;
      }

      m_pathMoveAI.ClearPath();
      for(uint i = startIndex; i < m_path.Length; ++i)
      {
        m_pathMoveAI.AddPath(m_path[i]);
      }

      // The exact offset destination is appended so the move ends there rather than at the path's
      // last node.
      m_pathMoveAI.AddPath(m_finalDest);
      m_pathMoveAI.Restart();
      // Replaces the straight move that DecidePath started.
      m_objAI.StopAndSetActiveAction(m_pathMoveAI);

      m_aiPath.ShowDebugPath(true);
      return BehaviourTreeStatus.RUNNING;
    }
    else if(false == m_aiPath.IsProcessingRequest() || m_aiPath.IsRequestFailed())
    {
      if(false == DecidePath())
      {
        return BehaviourTreeStatus.FAILURE;
      }
    }

    return BehaviourTreeStatus.RUNNING;
  }

  public void SetRecalculatePathTime(float recalculatePathTime)
  {
    m_recalculatePathTime = recalculatePathTime;
  }

  // 원하는 방향의 도착 지점 설정
  // 적의 방향이나 위치에서 온 후보 지점들에 대해 장애물이 있는지 판정을 통해 최종 도착 지점을 선정하고 행동을 결정한다.
  private bool DecidePath()
  {
    Vector3 calculatedDestPos = m_findDestPosMethod.GetPosition();
    if(false == FindPositionBase.IsPositionValid(calculatedDestPos))
    {
      return false;
    }

    CalculateFinalDest(calculatedDestPos);
    // Arrival is checked against the offset point. Returning true here keeps the node running, and
    // the next tick's arrival check reports success.
    if(HasReachedDest())
    {
      return true;
    }

    BattleData dummyResult = FindObjectBase.FindInBetween(m_objAI.battleData, m_finalDest, 65535u, null);
    // A path is requested only when the object found lies at least 0.1 units (0.01 squared) from
    // the destination.
    if (null != dummyResult && (m_finalDest - dummyResult.transform.position).sqrMagnitude >= 0.01f)
    {
      RequestPathToFinalDest();
    }

    // The straight move starts in both cases, so the unit is already moving while any path is
    // computed.
    m_moveAI.SetTarget(m_finalDest, m_objAI.battleData.CachedTransform.position, 0.3f);
    m_objAI.StopAndSetActiveAction(m_moveAI);
    return true;
  }

  private void CalculateFinalDest(Vector3 centerDest)
  {
    Vector2 randomOffset = Random.insideUnitCircle;
    Vector3 myPos = m_objAI.CachedTransform.position;

    // Mathf.Sign returns 1 for zero, so a unit level with the centre is pushed toward +x or +z.
    // For example, a unit at x = 10 with a centre at x = 4 and a fixed offset x of 2 gets
    // fixedOffsetX = 2, giving a final x of 6 plus the random term.
    float fixedOffsetX = Mathf.Sign(myPos.x - centerDest.x) * m_fixedDestOffset.x;
    float fixedOffsetZ = Mathf.Sign(myPos.z - centerDest.z) * m_fixedDestOffset.y;

    m_finalDest.x = centerDest.x + randomOffset.x * m_randomDestOffset.x + fixedOffsetX;
    m_finalDest.y = centerDest.y;
    m_finalDest.z = centerDest.z + randomOffset.y * m_randomDestOffset.y + fixedOffsetZ;
  }

  private void RequestPathToFinalDest()
  {
    // Also records the request time that the recalculation timer in UpdateActionNodeBehaviour
    // measures from.
    m_pathRequestID = m_aiPath.RequestPath(m_objAI.CachedTransform.position, m_finalDest, 0.5f);
    m_lastPathRequestTime = Time.time;
  }

  private bool HasReachedDest()
  {
    if((m_finalDest - m_objAI.CachedTransform.position).sqrMagnitude <= m_sqrDistThreshold)
    {
      return true;
    }
    else
    {
      return false;
    }
  }

  public void SetRandomDestOffset(Vector2 randomDestOffset)
  {
    m_randomDestOffset = randomDestOffset;
  }

  public void SetFixedDestOffset(Vector2 fixedDestOffset)
  {
    m_fixedDestOffset = fixedDestOffset;
  }

  public void SetDistThreshold(float threshold)
  {
    // Stored squared so HasReachedDest can compare sqrMagnitude directly; a threshold of 1.5 is
    // stored as 2.25.
    m_sqrDistThreshold = threshold * threshold;
  }

  private void InitAIPath()
  {
    // The component is reset only when its current request is this node's own, so a request made
    // through it by other code is left alone.
    if(m_pathRequestID == m_aiPath.GetRequestID())
    {
      m_aiPath.ShowDebugPath(false);
      m_aiPath.Reset();
    }

    m_path = null;
    m_finalDest = Vector3.zero;
  }
}
