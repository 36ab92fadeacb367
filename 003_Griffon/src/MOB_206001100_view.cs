/*
 * At start, locally activates the can't-jump and can't-move conditions on its battle data, which
 * holds the land mine in place.
 */
using UnityEngine;

/// <summary>
/// 地雷  爆発するとき攻撃範囲が狭い。
/// </summary>
[AddComponentMenu("OnPlayAI/MOB_206001100_view")]
public class MOB_206001100_view : AIViewBase
{
	protected override void OnStart()
	{
		base.OnStart();
		
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CONDITION_ACT_FOR_CANT_JUMP);
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CONDITION_ACT_FOR_CANT_MOVE);
	}
}
