using UnityEngine;

/// <summary>
/// 幻錫・泉煌弩用View
/// </summary>
public class MOB_263020000_view : AIViewBase
{
	/// <summary>
	/// Locally applies permanent lock-on and unguardable conditions to this summon when its view
	/// starts.
	/// </summary>
	protected override void OnStart()
	{
		base.OnStart();

		// 常時ロックする
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.LOCKON);
		// ガードは不可
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CANT_GUARD);
	}
}
