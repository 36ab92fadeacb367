/*
 * Stone is an Immobilized condition for STONE. Once base activation succeeds it pauses the unit's
 * action and, when a material color control exists, applies the stone color. Deactivate restarts
 * the action and resets the color. Units without a material color control still freeze, only
 * without the tint.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	public class Stone : Immobilized
	{
		public Stone( ConditionActionContoller _conditionAction , BattleData myBattleData ) : base( _conditionAction , myBattleData , ConditionAction.STONE )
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

			if( battleData.MaterialColorControl != null ) {
				// 色を変更
				battleData.MaterialColorControl.SetStoneColor();
			}

			return true;
		}

		/// <summary>
		/// Deactivate this instance.
		/// </summary>
		public override void Deactivate()
		{
			// 基本ディアクティベート処理
			base.Deactivate();

			// アクション(モーション)を戻す
			battleData.ActionCtrl.RestartAction();

			if( battleData.MaterialColorControl != null ) {
				// 色を戻す
				battleData.MaterialColorControl.ResetStoneColor();
			}
		}
	}
}
