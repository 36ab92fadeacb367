/*
 * Super armor is an EffectOnly condition. For mobs, its loop effect comes from the mob's own data
 * instead of the visual data.
 */
#pragma warning disable 1591
using UnityEngine;

namespace Griffon.Condition
{
	// スーパーアーマー

	internal class SuperArmor : EffectOnly
	{
		public SuperArmor( BattleData myBattleData , ConditionAction id ) : base( myBattleData , id )
		{
			if( battleData == null ) {
				return;
			}
			// Non-mobs, and mobs without mob data, keep the loop effect from the visual data.
			if( battleData.IsMob && battleData.mobData != null ) {
				m_loopFxID = battleData.mobData.SuperArmorFxID;
			}
		}
	}
}
