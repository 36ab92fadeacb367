/*
 * Runs a route set held by AICore rather than moving the object itself. It can select a route set
 * by ID, resumes route movement on start, ends when AICore reports the route done, and pauses the
 * route when disposed.
 */
using System;
using UnityEngine;
using Griffon;
using Griffon.ObjectState;

/// <summary>
/// ドンテンで設定された経路へ移動します
/// </summary>
public class AIRouteMove : AIActionBase
{
    /// <summary>
    /// A null ID keeps whatever route set AICore already has.
    /// </summary>
    private int? routeSetID;

    //---
    public AIRouteMove()
    {
        routeSetID = null;
        m_actionUpdate = UpdateMove;
    }

    //---
    public AIRouteMove(int _routeSetID)
    {
        routeSetID = _routeSetID;
        m_actionUpdate = UpdateMove;
    }

    //---
    public override AIACTION Type()
    {
        return AIACTION.ROUTEMOVE;
    }

    //---
    public override void SetAIBase(AIBase aiBase)
    {
        base.SetAIBase(aiBase);

        if (routeSetID != null)
            AICore.ResetRouteSet(routeSetID.Value);

        //行動開始時に一時停止解除
        AICore.SetPauseRouteSetMove(false);
    }

    //------------------------------------------------------
    // 移動中の更新
    public bool UpdateMove()
    {
        // Each update only polls AICore; all movement along the route is driven by AICore.
        if (AICore.IsDoneRouteSetMove()) //routeSetに登録してある情報が全て終了しているか？
        {
            return false;
        }

        return true;
    }

    //---
    public override void Dispose()
    {
        // 中断した際、行動を一時停止する
        AICore.SetPauseRouteSetMove(true);
    }
}
