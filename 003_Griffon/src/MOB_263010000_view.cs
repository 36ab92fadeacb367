/*
 * Keeps the summon on its summoner. At start it adds lock-on and unguardable conditions and looks
 * up the parent character, then each update copies that character's local position.
 */
using UnityEngine;

/// <summary>
/// 幻杖・星火燎原用View
/// </summary>
public class MOB_263010000_view : AIViewBase
{
	BattleData m_summoner;

	protected override void OnStart()
	{
		base.OnStart();

		// 常時ロックする
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.LOCKON);
		// ガードは不可
		battleData.ConditionCtrl.LocalRequestActivate(ConditionAction.CANT_GUARD);
		// ペットのBattleDataを取得
		m_summoner = Game.Manager.ManagerBase<CharaManager>.GetInstance().GetCharacterData(battleData.ParentObjectID);
	}

	protected override void OnUpdate()
	{
		if (null != m_summoner)
		{
			battleData.CachedTransform.localPosition = m_summoner.CachedTransform.localPosition;
		}
	}
}
