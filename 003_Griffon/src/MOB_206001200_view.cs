/*
 * At start, locally activates only the can't-jump condition, so the balloon can still move while
 * chasing.
 */
using UnityEngine;

/// <summary>
/// 風船地雷
/// スペシャルにしては無害すぎて、ほぼ障害物
/// </summary>
[AddComponentMenu("OnPlayAI/MOB_206001200_view")]
public class MOB_206001200_view : AIViewBase
{
	protected override void OnStart()
	{
		base.OnStart();
		
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CONDITION_ACT_FOR_CANT_JUMP);
	}
}
