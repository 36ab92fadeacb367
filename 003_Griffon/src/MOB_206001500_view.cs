/*
 * Ties the fuse view to the character named by private param 1. At start it locally blocks jumping
 * and moving, and each update copies that character's world position into its own local position.
 */
using UnityEngine;

/// <summary>
/// 美食加導火線
/// </summary>
[AddComponentMenu("OnPlayAI/MOB_206001500_view")]
public class MOB_206001500_view : AIViewBase
{
	private BattleData linkTargetObject;
	
	protected override void OnStart()
	{
		base.OnStart();
		
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CONDITION_ACT_FOR_CANT_JUMP);
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CONDITION_ACT_FOR_CANT_MOVE);
		linkTargetObject = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData((uint)GetPrivateParam(1));
	}
	
	protected override void OnUpdate()
	{
		if(null != linkTargetObject)
		{
			CachedTransform.localPosition = linkTargetObject.CachedTransform.position;
		}
	}
}
