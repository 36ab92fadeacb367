/*
 * Uses RattleA's decision with a 4-unit attack range, a 9-unit far limit, 0.4-unit approaches, and
 * close waits of 0.5 to 0.9 seconds.
 */
using UnityEngine;

/// <summary>
/// ガラガラ剣士の嫌な動き
/// D : 近距離で攻撃していくる
/// </summary>
public class RattleD : RattleA
{
    protected override void OnActiveActionEnd()
    {
        OnActiveActionEndImpl(
            nearTargetDistance: 4f,
            farTargetDistance: 9f,
            approachDistance: 0.4f,
            minApproachMoveTime: 0.5f,
            maxApproachMoveTime: 2f,
            minWaitTime: 0.5f,
            maxWaitTime: 0.9f,
            minWaitTime2: 0.8f,
            maxWaitTime2: 0.9f);
    }
}
