using UnityEngine;

/// <summary>
/// ルート上の一点から現在地点からの距離を格納するクラス
/// </summary>
public class RouteDistanceInfo
{
#region 定数・変数

    /// <summary>
    /// ポイント位置
    /// </summary>
    public Vector3 point;

    /// <summary>
    /// 距離
    /// </summary>
    public int distance;

    /// <summary>
    /// インデックス
    /// </summary>
    public int index;

    #endregion

    #region 関数

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="point">ルート上の一点</param>
    /// <param name="distance">その一点と現在地点からの距離</param>
    public RouteDistanceInfo(Vector3 point, int distance, int index)
    {
        // The distance is kept as an int, so sub-unit differences between points are lost.
        this.point = point;
        this.distance = distance;
        this.index = index;
    }
    #endregion
}
