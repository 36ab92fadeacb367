/*
 * Freeze is an Immobilized condition for FREEZE. It also pauses the unit's current action once
 * base activation succeeds, and it restarts the action after base deactivation. A failed
 * activation leaves the motion running.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	public class Freeaze : Immobilized
	{
		public Freeaze( ConditionActionContoller _conditionAction , BattleData myBattleData ) : base( _conditionAction , myBattleData , ConditionAction.FREEZE )
		{
		}

		/// <summary>
		/// Activate the set condition.
		/// </summary>
		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			// 基本アクティベート処理
			if( ! base.Activate( time , fromBattleData , damagePosition , param ) ) {
				return false;
			}

			// アクション(モーション)を停止
			battleData.ActionCtrl.PauseAction();
			return true;
		}

		/// <summary>
		/// Deactivate this instance.
		/// 解除時
		/// </summary>
		public override void Deactivate()
		{
			// 基本ディアクティベート処理
			base.Deactivate();

			// アクション(モーション)を戻す
			battleData.ActionCtrl.RestartAction();
		}
	}
}
