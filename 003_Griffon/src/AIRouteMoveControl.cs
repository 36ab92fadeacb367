/*
 * Drives an AI along a chosen set of routes by sampling a spline through each route's points.
 * Initialize loads every route for the model. ResetRouteSet picks a set by id and starts its first
 * route, and SetNextRoute places the AI at the start of each following route and rebuilds the
 * spline. UpdateMove gathers the distance to travel from the AI's speed while it is in RUNDOWN and
 * not paused. FixedUpdateMove turns that distance into a fraction of the route's length, steers
 * toward the spline point at that fraction and moves to the next route once the fraction passes 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// AIのルート移動制御クラス
/// </summary>
[Serializable]
public class AIRouteMoveControl : RouteMoveControl
{
#region 定数・変数

    [SerializeField]
    private List<RouteData> nowRouteSet = null;
    [SerializeField]
    private RouteData nowRoute = null;
    [SerializeField]
    private int nowRouteIndex = 0;
    [SerializeField]
    private float movedDistance = 0;
    /// <summary>
    /// Distance gathered by UpdateMove and not yet applied by FixedUpdateMove.
    /// </summary>
    private float fixedUpdateMoveDistance = 0;

    [SerializeField]
    private RouteSetList routeSetList = new RouteSetList();       //!< 決められたポイントを巡回するための定期的なルート
    private CameraSpline splineMove = new CameraSpline();
    #endregion

#region 関数
    public AIRouteMoveControl(AIBase _AICore) : base(_AICore)
    {
    }
    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Initialize(int modelType, int category, int variation)
    {
        routeSetList.LoadRouteData(modelType, category, variation);
        AICore.ObjectStateCtrl.IsFixedObjectDirectionForControl = true;
    }

    /// <summary>
    /// 巡回するための定期的なルートをセットする
    /// </summary>
    /// <param name="id">ルートID</param>
    public override void ResetRouteSet(int id)
    {
        nowRouteIndex = 0;
        nowRouteSet = routeSetList.GetRouteSet(id, false);
        if (nowRouteSet == null)
        {
            Logger.Error("CentipedeMove : RouteSet not found : " + id);
            return;
        }
        SetNextRoute();
    }

    /// <summary>
    /// 定期ルートの巡回が完了したかどうかを判断する
    /// </summary>
    /// <returns>true=完了</returns>
    public override bool IsDoneRouteSetMove()
    {
        return nowRoute == null;
    }
    /// <summary>
    /// 次の定期ルートを開始する
    /// </summary>
    public override bool SetNextRoute()
    {
        // Cleared first, so that running past the last route leaves nowRoute null, which
        // IsDoneRouteSetMove reports as done.
        movedDistance = 0;
        nowRoute = null;

        if (nowRouteSet.Count <= nowRouteIndex)
        {
            return false;
        }
        // The route at the current index is taken, and the index then points at the one after it.
        nowRoute = nowRouteSet[nowRouteIndex++];
        if (nowRoute == null)
        {
            Logger.Error("CentipedeMove : Route not found");
            return false;
        }

        //ルートポイントのカウント数チェック
        if (nowRoute.Points.Count < 2)
        {
            Logger.Error("CentipedeMove : Route count is low (minimize 2)");
            return false;
        }

        // Faces the AI along the first segment and snaps it to the first point, so each route
        // starts from its own start point rather than where the previous route ended.
        Vector3 v = nowRoute.Points[1] - nowRoute.Points[0];
        AICore.CachedTransform.rotation = Quaternion.LookRotation(v.normalized);
        AICore.CachedTransform.position = nowRoute.Points[0];

        splineMove.Reset();
        foreach (var point  in nowRoute.Points)
        {
            splineMove.AddPoint(point);
        }

        // Listeners receive the route's Number, not its position in the set.
        if (OnSetNextRoot != null)
        {
            OnSetNextRoot((uint)nowRoute.Number);
        }

        return true;
    }

    public override void UpdateMove(float delta)
    {
        // Outside RUNDOWN, or while paused, movement stops and the pending distance is dropped.
        if (AICore.ObjectStateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.RUNDOWN || IsPause)
        {
            AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
            fixedUpdateMoveDistance = 0;
        }
        else
        {
            // Distance for this frame; for example, speed 4 over 0.25 s adds 1.
            fixedUpdateMoveDistance += AICore.battleData.ActualMoveSpeed * delta;
        }
    }
    /// <summary>
    /// AI移動制御を更新
    /// </summary>
    /// <param name="delta"></param>
    public override void FixedUpdateMove(float delta)
    {
        if (nowRoute == null) return;
        // With nothing pending there is nothing to apply, so the spline is not sampled.
        if (fixedUpdateMoveDistance < float.Epsilon) return;

        //移動率を算出
        float moveRate = (movedDistance + fixedUpdateMoveDistance) / nowRoute.TotalExtension;
        if (moveRate > 1.0f) {
            // スプラインの終点に達してたら次のルートへ
            AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
            // fixedUpdateMoveDistance is not cleared here, so it carries over to the new route on
            // a later call.
            SetNextRoute();
        } else {
            // 現在スプラインの終点手前だったらスプラインを進める
            Vector3 nextPoint = splineMove.GetPositionOnLine(moveRate);
            Vector3 moveDirection = nextPoint - AICore.CachedTransform.position;
            if (Vector3.Dot(moveDirection.normalized, AICore.CachedTransform.forward) < 0.0f) {
                // キャラの向きと反対のほうへ進もうとしていたら止まる
                AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
            } else {
                // 普通に進む
                AICore.ObjectStateCtrl.MoveVector = moveDirection.normalized;
                AICore.CachedTransform.rotation = Quaternion.LookRotation(AICore.ObjectStateCtrl.MoveVector);
                // Pending distance is consumed only when the AI actually moves, so a stop keeps
                // it, and UpdateMove keeps adding to it.
                movedDistance += fixedUpdateMoveDistance;
                fixedUpdateMoveDistance = 0;
            }
        }
    }

    /// <summary>
    /// 現在移動しているルートの現在地に一番近いルート位置を取得する
    /// </summary>
    /// <returns>対象の位置</returns>
    public override Vector3 GetNowRoutePointPosition()
    {
        // The spline's present interval is used as an index into the route's points.
        int interval = splineMove.GetPresentInterval();
        return nowRoute.Points[interval];
    }

    /// <summary>
    /// 指定したポイントから最寄りのルートポイントを取得する
    /// </summary>
    /// <param name="pt">指定ポイント</param>
    /// <returns></returns>
    public override RouteDistanceInfo GetNearestPoint(Vector3 pt)
    {
        // Searches only the current route, so nowRoute must be set.
        return GetNearestPointInRoute(nowRoute.Points, pt);
    }

#endregion

}
