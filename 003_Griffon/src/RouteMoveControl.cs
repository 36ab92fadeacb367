/*
 * Base class for AI route movement. It holds the owning AI, the loop mode, a pause flag and a
 * callback that is fired with a route's Number when a new route starts. Subclasses supply loading,
 * stepping and position queries, and the virtual members fall back to Vector3.zero, false or no
 * action. GetNearestPointInRoute picks the closest route point ahead of the AI, measured on the XZ
 * plane and truncated to whole units.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public abstract class RouteMoveControl
{
#region 定数・変数

    [SerializeField]
    public LoopTypes LoopType = LoopTypes.None;
    /// <summary>
    /// ルートループ方法
    /// </summary>
    public enum LoopTypes
    {
        None,
        PingPong,
        Loop
    }

    /// <summary>
    /// ChangeRouteSetイベントを通知するイベントハンドラー.
    /// (ルートのNumber)
    /// </summary>
    public Action<uint> OnSetNextRoot;

#endregion

#region プロパティ

    /// <summary>
    /// AI情報クラスアクセサ
    /// </summary>
    [SerializeField]
    protected AIBase AICore { get; set; }

    /// <summary>
    /// 移動中止フラグ
    /// </summary>
    [SerializeField]
    public bool IsPause { get; set; }

#endregion

#region 関数

    public RouteMoveControl(AIBase _AICore)
    {
        AICore = _AICore;
    }

    public virtual void FixedUpdateMove(float delta)
    { }
    public abstract void UpdateMove(float delta);
    public abstract void Initialize(int modelType, int category, int variation);
    public virtual void ResetRouteSet(int id)
    { }
    public abstract bool IsDoneRouteSetMove();
    public virtual Vector3 GetPrevioutPointPosition()
    {
        return Vector3.zero;
    }
    public abstract Vector3 GetNowRoutePointPosition();
    public virtual Vector3 GetNextRoutePointPosition()
    {
        return Vector3.zero;
    }
    public virtual bool IsStrayOffRoute(float distance)
    {
        return false;
    }

    public abstract bool SetNextRoute();
    public virtual void SetPresentRoutePointPosition(int index)
    { }
    /// <summary>
    /// 指定したポイントから最寄りのルートポイントを取得する
    /// </summary>
    /// <param name="pt">指定ポイント</param>
    /// <returns></returns>
    public abstract RouteDistanceInfo GetNearestPoint(Vector3 pt);

    /// <summary>
    /// 指定したポイントから指定したルートデータ内で一番近いルートポイントを取得する
    /// </summary>
    /// <param name="pointList">ルートデータ</param>
    /// <param name="pt">指定ポイント</param>
    /// <returns>一番近いルートポイントの情報</returns>
    protected virtual RouteDistanceInfo GetNearestPointInRoute(System.Collections.Generic.List<Vector3> pointList, Vector3 pt)
    {
        // IndexOf returns the first equal point, so duplicate points share the lower index.
        var linqDistanceInfo = pointList.Select(p => new RouteDistanceInfo(p, GetDistanceTo(pt, p), pointList.IndexOf(p)));
        int distance = int.MaxValue;
        RouteDistanceInfo info = null;
        foreach (var routeInfo in linqDistanceInfo)
        {
            // Only a strictly smaller distance wins, so on a tie the earlier point is kept.
            if (routeInfo.distance >= distance) continue;
                
            // A point at zero or negative local Z lies beside or behind the AI and is skipped;
            // with an empty list or no point ahead, the result is null.
            if (AICore.CachedTransform.transform.InverseTransformPoint(routeInfo.point).z <= 0d) continue;
            distance = routeInfo.distance;
            info = routeInfo;
        }
        return info;
    }

    /// <summary>
    /// サークル距離を算出して取得する
    /// </summary>
    /// <param name="pt1">対象座標</param>
    /// <param name="pt2">対象座標</param>
    /// <returns></returns>
    protected int GetDistanceTo(Vector3 pt1, Vector3 pt2)
    {
        // Height is ignored and the result is truncated: (0,0,0) to (3,9,4) gives 5, and a
        // distance of 1.9 gives 1.
        return (int)Math.Sqrt(Math.Pow(Math.Abs(pt1.x - pt2.x), 2) + Math.Pow(Math.Abs(pt1.z - pt2.z), 2));
    }
#endregion

}
