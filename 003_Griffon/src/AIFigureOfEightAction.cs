/*
 * Walks the object through a fixed list of waypoints that traces an S-shaped loop beside a base
 * point. It can run once, loop forever, or loop a set number of times, and an optional timer can
 * cut it short. Setup builds the waypoints, GetNextLocation steps through them, and UpdateMove
 * steers toward the current waypoint, advancing once the object is within 0.2 units.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 8の字に移動します
/// </summary>
public class AIFigureOfEightAction : AIActionBase
{
    protected Vector3 m_targetPosition;
    /// <summary>
    /// Setup always overwrites this initial value; the single-argument constructor leaves it false,
    /// so that path runs once.
    /// </summary>
    protected bool    m_loop      = true;
    private Vector3 m_pos;
    protected int?     m_loopCount = null;
    protected float?   m_moveTime  = null;
    /// <summary>
    /// This starts at -1 so that the first GetNextLocation call returns index 0.
    /// </summary>
    private int m_index = -1;
    private int m_loopCountIndex = 0;
    /// <summary>
    /// Vector3.zero is used as the marker for "no waypoint fetched yet", so UpdateMove fetches the
    /// first waypoint when it sees this value.
    /// </summary>
    private Vector3 m_targetPos = Vector3.zero;
    protected List<Vector3> m_locations;

    public AIFigureOfEightAction(Vector3 pos)
    {
        Setup(pos);
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="pos">基準座標</param>
    /// <param name="moveTime">どれだけ移動するか？</param>
    /// <param name="loop">8の字移動を繰り返すか？</param>
    public AIFigureOfEightAction(Vector3 pos, float moveTime, bool loop)
    {
        Setup(pos, moveTime, loop);
    }
    public AIFigureOfEightAction(Vector3 pos, float moveTime, bool loop, int loopCount)
    {
        Setup(pos, moveTime, loop, loopCount);
    }

    void Setup(Vector3 pos, float? moveTime = null, bool loop = false, int? loopCount = null)
    {
        m_pos = pos;
        m_moveTime = moveTime;
        m_loop = loop;
        m_loopCount = loopCount;

        GetLocations();

        m_actionUpdate = UpdateMove;
    }

    /// <summary>
    /// 終了します
    /// </summary>
    public override void Dispose()
    {
        AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
    }

    /// <summary>
    /// アクションタイプを取得します
    /// </summary>
    public override AIACTION Type()
    {
        return AIACTION.MOVE;
    }

    Vector3? GetNextLocation()
    {
        m_index++;
        // This runs past the end of the list: the index wraps to 0 when looping, and loopCount
        // counts the wraps. With loopCount 2, the first wrap gives 1 and the walk continues; the
        // second wrap gives 2 and the method returns null, so two full passes are made.
        if (m_index >= m_locations.Count)
        {
            if (m_loop)
            {
                m_index = 0;
                if (m_loopCount != null)
                {
                    m_loopCountIndex++;
                    if (m_loopCountIndex >= m_loopCount) return null;
                }
            }
            else
            {
                return null;
            }
        }
        return m_locations[m_index];

    }

    void GetLocations()
    {
        m_locations = new List<Vector3>();
        // range 50 gives 5 points per side, with step 10, so i * step / range goes 0, 0.2, …, 0.8
        // of a full sine period.
        int range = 50;

        Vector3[] side1 = new Vector3[range / 10];
        Vector3[] side2 = new Vector3[range / 10];
        int step = range / side1.Count();

        for (int i = 0; i < side1.Count(); i++)
        {
            // The x value steps back by i, one unit per point, from m_pos.x to m_pos.x - 4. The z
            // offset is sin(2πi/5) scaled by about 1.99 (50 / 2π × 0.25), which comes to roughly
            // 0, 1.89, 1.17, -1.17 and -1.89.
            side1[i] = new Vector3(m_pos.x - i, m_pos.y, m_pos.z -
                (float)(Math.Sin(2 * Math.PI * (i * step) / range) * (range / (2 * Math.PI))) * 0.25f);
            // side2 mirrors side1 across the line z = m_pos.z (z2 = 2·pos.z − z1) and keeps the
            // same x.
            side2[i] = new Vector3(side1[i].x, m_pos.y, m_pos.z * 2 + side1[i].z * -1);
        }

        foreach (var item in side2)
        {
            m_locations.Add(item);
        }

        // The route runs side2 forward, then one turning point at x = pos.x − 5 on the centre
        // line, then side1 reversed back toward pos.x, for 11 waypoints in all.
        m_locations.Add(new Vector3(m_locations.Last().x - 1, m_pos.y, m_pos.z));

        foreach (var item in side1.Reverse())
        {
            m_locations.Add(item);
        }
    }

    /// <summary>
    /// 時間切れかどうかを確認します
    /// </summary>
    protected bool UpdateTimeLimit()
    {
        if (m_moveTime.HasValue)
        {
            m_moveTime -= Time.deltaTime;
            // Once this goes negative it stays negative, so every later call also returns false.
            if (m_moveTime < 0)
            {
                return false;
            }
        }
        return true;
    }

    protected void RequestMove(Vector3 moveVector)
    {
        // The full 3D direction, y included, is normalized and sent; no flattening is done here.
        AICore.ObjectStateCtrl.MoveVector = moveVector.normalized;
        AICore.ObjectStateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.MOVE);
    }

    public bool UpdateMove()
    {
        if (!UpdateTimeLimit())
        {
            return false;
        }
        

        if (m_targetPos.Equals(Vector3.zero))
        {
            Vector3? newTarget = GetNextLocation();
            if (newTarget.HasValue)
            {
                m_targetPos = newTarget.Value;
            }
            else
            {
                return false;
            }
        }

        // This is taken before the waypoint may advance below, so on the frame a waypoint is
        // reached the object still steers toward that old waypoint.
        Vector3 nomVec = m_targetPos - AICore.CachedTransform.position;

        if (Vector3.Distance(m_targetPos, AICore.CachedTransform.position) <= 0.2f)
        {
            Vector3? newTarget = GetNextLocation();
            if (newTarget.HasValue)
            {
                m_targetPos = newTarget.Value;
            }
            else
            {
                return false;
            }
        }

        RequestMove(nomVec);

        return true;
    }

   
}
