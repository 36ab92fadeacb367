using UnityEngine;

/// <summary>
/// リプリンテッドガチャのバナー
/// </summary>
public class UIReprintedGachaBanner : WindowBase {
    /// <summary>
    /// 紐づいているガチャのベースID
    /// </summary>
    [SerializeField] private int targetLotBaseID;
    /// <summary>
    /// This is read-only. The ID is set in the inspector.
    /// </summary>
    public int TargetLotBaseID
    {
	    get{ return this.targetLotBaseID; }
    }
}
