/// <summary>
/// 幻刀・空羅万象用View
/// </summary>
public class MOB_261010000_view : AIViewBase
{
	/// <summary>
	/// Locally applies permanent lock-on and the unguardable condition to this summon when it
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
