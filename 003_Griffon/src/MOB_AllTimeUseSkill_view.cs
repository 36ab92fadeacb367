/// <summary>
/// Makes its object locally invincible and collisionless and looks up the character whose ID sits
/// in private param 1. While that character exists, each update copies its world position onto this
/// local position.
/// </summary>
public class MOB_AllTimeUseSkill_view : AIViewBase
{
	private BattleData linkTargetObject;

	protected override void OnStart()
	{
		base.OnStart();
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CHARA_INVINCIBLE);
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CHARA_NO_COLLISION);
		linkTargetObject = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData((uint)GetPrivateParam(1));
	}

	protected override void OnUpdate()
	{
		if (linkTargetObject != null)
		{
			CachedTransform.localPosition = linkTargetObject.CachedTransform.position;
		}
	}
}
