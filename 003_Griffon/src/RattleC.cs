/*
 * Uses RattleA's decision with a 7-unit attack range and fixed 0.2-second approaches. It waits
 * only beyond 20 units, and its idle waits run 1.5 to 2 seconds.
 */
using UnityEngine;

/// <summary>
/// ガラガラ剣士の嫌な動き
/// C : 超遠距離で攻撃していくる
/// </summary>
public class RattleC : RattleA
{
    protected override void OnActiveActionEnd()
    {
        OnActiveActionEndImpl(
            nearTargetDistance: 7,
            farTargetDistance: 20f,
            approachDistance: 0.1f,
            minApproachMoveTime: 0.2f,
            maxApproachMoveTime: 0.2f,
            minWaitTime: 0.5f,
            maxWaitTime: 1f, 
            minWaitTime2: 1.5f,
            maxWaitTime2: 2f);
    }
}
