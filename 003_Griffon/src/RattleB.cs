/*
 * Uses RattleA's decision with shorter approach moves of 0.5 to 1.5 seconds and every wait cut to
 * 0.2 to 0.5 seconds.
 */
using UnityEngine;

/// <summary>
/// ガラガラ剣士の嫌な動き
/// B : 接近してくる
/// </summary>
public class RattleB : RattleA
{
    protected override void OnActiveActionEnd()
    {
        OnActiveActionEndImpl(
            nearTargetDistance: 1.5f,
            farTargetDistance: 10f,
            approachDistance: 1f,
            minApproachMoveTime: 0.5f,
            maxApproachMoveTime: 1.5f,
            minWaitTime: 0.2f,
            maxWaitTime: 0.5f, 
            minWaitTime2: 0.2f,
            maxWaitTime2: 0.5f);
    }
}
