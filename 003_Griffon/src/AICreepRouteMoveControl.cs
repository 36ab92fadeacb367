/*
 * Moves a creep AI point by point along one route loaded for the current stage, optionally
 * reversed, and stores its place in the AI's private flags so that a newly built controller
 * resumes it. The constructor restores the direction and point index from those flags. Initialize
 * loads the route and jumps to the nearest point ahead of the AI. SetNextRoute and
 * GetNextRoutePointPosition step the index according to LoopType and write it back.
 * IsStrayOffRoute measures, on the XZ plane, how far the AI is from the segment between the
 * previous and current points.
 */
using UnityEngine;
using System;
using Game.Manager;
using Game.Stage;

/// <summary>
/// AIのルート移動制御クラス
/// </summary>
[Serializable]
public class AICreepRouteMoveControl : RouteMoveControl
{
    #region 定数・変数
    [SerializeField]
    private float movedDistance = 0;
    [SerializeField]
    private RouteSetList routeSetList = new RouteSetList();       //!< 決められたポイントを巡回するための定期的なルート
    /// <summary>
    /// Used only by Initialize, which reverses the point list as it loads, before any index is
    /// read.
    /// </summary>
    private bool isReverse = false;
    private int routeNo = 0;
    /// <summary>
    /// Set once the route is over, either restored from the flags or reached in None mode;
    /// Initialize then keeps the restored index instead of jumping to the nearest point.
    /// </summary>
    private bool isDoneRouteSetMove = false;
    /// <summary>
    /// Step per advance; this class writes 0, 1 or -1. A fresh start reads 0, which the first
    /// SetNextRoute turns into 1.
    /// </summary>
    private int directionValue = 0;

    private const int FlagRouteIndex = 0;
    /// <summary>
    /// Written into the index slot when a None route ends; the constructor reads it back as
    /// finished.
    /// </summary>
    private const uint RouteEndedFlagValue = 9999;
    #endregion

    #region プロパティ
    public int PresentRoutePointIndex { get; private set; }
    #endregion

    #region 関数
    public AICreepRouteMoveControl(AIBase _AICore, int _routeNo, bool _isReverse) : base(_AICore)
    {
        routeNo = _routeNo;
        // Slot 1 of the flag holds the point index and slot 0 holds the direction, the same layout
        // that SetIndexAndDirection writes.
        var flag = AICore.battleData.privateFlag.getPrivateFlagForShort(FlagRouteIndex,1);
        directionValue = AICore.battleData.privateFlag.getPrivateFlagForShort(FlagRouteIndex,0);
        if(flag != RouteEndedFlagValue) {
            PresentRoutePointIndex = flag;
        }
        else {
            isDoneRouteSetMove = true;
        }

        isReverse = _isReverse;
    }

    /// <summary>
    /// Stores the direction in slot 0 and the given index in slot 1 of private flag 0, both
    /// narrowed to short, which holds 9999 and any index up to 32767.
    /// </summary>
    private void SetIndexAndDirection(int index)
    {
        AICore.battleData.privateFlag.setPrivateFlagForShort(0,0,(short)directionValue);
        AICore.battleData.privateFlag.setPrivateFlagForShort(0,1,(short)index);
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Initialize(int modelType, int category, int variation)
    {
        // The route is loaded here, not in the constructor, so routeList[0] exists only after
        // Initialize; every index method below depends on it.
        routeSetList.LoadCreepRouteData(StageManager.GetInstance().NowStageModelID, routeNo, isReverse);
        AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = false;
        RouteDistanceInfo info = GetNearestPoint(AICore.CachedTransform.position);
        // GetNearestPoint returns null when no point lies ahead of the AI; in that case, or when
        // the route is already finished, the index restored from the flags stays.
        if (info != null && !isDoneRouteSetMove)
        {
            SetPresentRoutePointPosition(info.index);
        }
    }

    public override bool IsDoneRouteSetMove() { return isDoneRouteSetMove; }

    public override bool SetNextRoute()
    {
        // First call after a fresh start: this picks forward and then steps from the current index
        // below.
        if(directionValue == 0) {
            directionValue = 1;
        }
        else {
            // Index 0 counts as an end, as well as the last index.
            if(PresentRoutePointIndex <= 0 || PresentRoutePointIndex >= routeSetList.routeList[0].Points.Count - 1) {
                if(LoopType == LoopTypes.PingPong) {
                    directionValue *= -1;
                }
                else if(LoopType == LoopTypes.Loop) {
                    // With 5 points at index 4 this sets -1, so the step below lands on 0 and the
                    // route wraps; at index 0 the index stays 0.
                    PresentRoutePointIndex = PresentRoutePointIndex > 0 ? -1 : 0;
                }
                else {
                    // Marks the route as finished in the flags, so an AI rebuilt later does not
                    // start walking it again.
                    SetIndexAndDirection((int)RouteEndedFlagValue);
                    isDoneRouteSetMove = true;
                    return true;
                }
            }
        }

        // Example, PingPong with 5 points at index 4 moving 1: the direction flips to -1 and the
        // new index is 3.
        var newIndex = PresentRoutePointIndex + directionValue;

        // The clamp keeps the index inside the point list whatever the direction.
        PresentRoutePointIndex = Mathf.Clamp(newIndex, 0, routeSetList.routeList[0].Points.Count - 1);
        SetIndexAndDirection(PresentRoutePointIndex);
        return true;
    }

    public override void SetPresentRoutePointPosition(int index)
    {
        PresentRoutePointIndex = Mathf.Clamp(index, 0, routeSetList.routeList[0].Points.Count-1);
        SetIndexAndDirection(PresentRoutePointIndex);
    }

    public override void UpdateMove(float delta)
    { }
    /// <summary>
    /// AI移動制御を更新
    /// </summary>
    /// <param name="delta"></param>
    public override void FixedUpdateMove(float delta)
    { }

    private Vector3 GetPreviousRoutePointPosition()
    {
        // The previous point is one step against the current direction. At the ends, PingPong
        // picks the neighbour in the other direction where that step leaves the route.
        var index = PresentRoutePointIndex + directionValue * -1;
        if(PresentRoutePointIndex <= 0 || PresentRoutePointIndex >= routeSetList.routeList[0].Points.Count - 1) {
            if(LoopType == LoopTypes.PingPong && (index < 0 || index > routeSetList.routeList[0].Points.Count - 1)) {
                index = PresentRoutePointIndex + directionValue;
            }
            // Clamping only at the ends keeps the None and Loop cases on a valid index, where
            // previous and current can become the same point.
            index = Mathf.Clamp(index, 0, routeSetList.routeList[0].Points.Count - 1);
        }
        return routeSetList.routeList[0].Points[index];
    }

    public override Vector3 GetNowRoutePointPosition()
    {
        return routeSetList.routeList[0].Points[PresentRoutePointIndex];
    }

    public override Vector3 GetNextRoutePointPosition()
    {
        // Advances and stores the index as a side effect, so each call moves one point on.
        SetNextRoute();
        return routeSetList.routeList[0].Points[PresentRoutePointIndex];
    }

    public override bool IsStrayOffRoute(float distance)
    {
        // Only X and Z are compared, so a height difference never counts as straying.
        var pointFrom = GetPreviousRoutePointPosition();
        var pointTo = GetNowRoutePointPosition();

        var p1 = new Vector2(pointFrom.x, pointFrom.z);
        var p2 = new Vector2(pointTo.x, pointTo.z);
        var distanceFromLine = GetLineToPointDistance(p1, p2, new Vector2(AICore.CachedTransform.position.x, AICore.CachedTransform.position.z));
        if (distanceFromLine > distance)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 指定したポイントから最寄りのルートポイントを取得する
    /// </summary>
    /// <param name="pt">指定ポイント</param>
    /// <returns></returns>
    public override RouteDistanceInfo GetNearestPoint(Vector3 pt) { return GetNearestPointInRoute(routeSetList.routeList[0].Points, pt); }

    /// <summary>
    /// Projects p onto the segment p1→p2. t is the position along it, 0 at p1 and 1 at p2, and
    /// values outside that range give the nearer end. Example: p1 (0,0), p2 (10,0) and p (4,3) give
    /// t 0.4 and the point (4,0).
    /// </summary>
    Vector2 GetNearestPointOnLine(Vector2 p1, Vector2 p2, Vector2 p)
    {
        var v = p2 - p1;
        // A zero-length segment has no direction, and dividing by its squared length would give
        // NaN.
        if (v.sqrMagnitude == 0.0f)
        {
            return p1;
        }

        float t = Vector2.Dot(v, p - p1) / v.sqrMagnitude;
        if (t < 0.0f)
        {
            return p1;
        }
        else if (t > 1.0f)
        {
            return p2;
        }
        else
        {
            var w = (1.0f - t) * p1 + t * p2;
            return w;
        }
    }

    float GetLineToPointDistance(Vector2 p1, Vector2 p2, Vector2 p)
    {
        // For the example above, the result is 3.
        return (p - GetNearestPointOnLine(p1, p2, p)).magnitude;
    }

#endregion

}
