/// <summary>
/// Plays the placement and looping idle effects on start. Each frame it copies the parent
/// character's world position and rotation onto this object's local transform so the shield follows
/// its owner. If the parent isn't found, nothing moves.
/// </summary>
public class MOB_EX_SPIKESHIELD_view : AIViewBase
{
	private BattleData linkTargetObject;

	/// エフェクト生成完了時
	protected override void OnStart()
	{
		base.OnStart();
		// 配置時エフェクトの起動
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.PlayPutEffect);
		// 待機中はループするエフェクト
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.PlayIdleEffect);
		linkTargetObject = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData(battleData.ParentObjectID);
	}
	
	/// 更新
	protected override void OnUpdate()
	{
		if(null != linkTargetObject){
			battleData.CachedTransform.localPosition = linkTargetObject.CachedTransform.position;
			battleData.CachedTransform.localRotation = linkTargetObject.CachedTransform.rotation;
		}
	}
}
