/*
 * Gravity pulls the unit toward a source through the external force controller, but only while the
 * unit's weight is under 100. UpdateParam, reached from EffectOnly's Activate and on later param
 * updates, adds a GravityForce under one of two keys. Deactivate removes both keys.
 */
#pragma warning disable 1591
using UnityEngine;

namespace Griffon.Condition
{
	public class Gravitate : EffectOnly
	{
		public Gravitate( BattleData myBattleData ) : base( myBattleData , ConditionAction.GRAVITY )
		{
		}

		/// <summary>
		/// Determines whether the condition can be activated.
		/// </summary>
		public override bool CanActivate( float param , BattleData fromBattleData )
		{
			// 重量がいっぱいならかからない
			if( ! base.CanActivate( param , fromBattleData ) ) {
				return false;
			}

			// A weight of 100 or more blocks the condition; a weight of 99 allows it.
			return battleData.Weight < 100;
		}

		/// <summary>
		/// 状態異常のパラメータを更新する.
		/// </summary>
		/// <param name="param">引数</param>
		public override void UpdateParam( float param )
		{
			base.UpdateParam( param );

			// 外力コントローラを取得
			global::ExternalForceController externalForceCtrl = battleData.ExternalForceCtrl;
			// When there is no source, or the unit applied the condition to itself, the pull goes
			// toward the nearest active putin for GRAVITY under "PutinGravity". Nothing is added
			// when no such putin is found.
			if( externalForceCtrl != null ) {
				// 引き付けられることを防ぐためにGravitatePutinスキルを使用したオブジェクトから受けたGravitate Conditionを
				// PutinGravityで動かす。
				if( FromBattleData == null ||
					FromBattleData.ObjectID == battleData.ObjectID ) {
					// 起動しているputinを検索する
					PutinSkillController nearestPutin = PutinSkillController.GetNearestPutinSkillInfo( battleData , ConditionAction.GRAVITY , battleData.transform.position );
					// putinの範囲内かどうか
					if( nearestPutin != null && ! externalForceCtrl.IsExist( "PutinGravity" ) ) {
						// 引き付けモーション効果特別対応
						externalForceCtrl.Add( "PutinGravity" , new GravityForce( nearestPutin.gameObject , nearestPutin.battleData , ConditionParam ) );
					}
				} else if( ! externalForceCtrl.IsExist( "ConditionGravity" ) ) {
					// Otherwise the caster is the pull target. In both branches a force is added
					// only when its key is absent, so later param updates keep the first force and
					// its ConditionParam strength.
					externalForceCtrl.Add( "ConditionGravity" , new GravityForce( FromBattleData.gameObject , FromBattleData , ConditionParam ) );
				}
			}
		}

        public override void Deactivate()
        {
            base.Deactivate();

			global::ExternalForceController externalForceCtrl = battleData.ExternalForceCtrl;
			if( externalForceCtrl != null )
			{
				// Both keys are removed because either branch may have added its force.
				externalForceCtrl.Remove( "PutinGravity" );
				externalForceCtrl.Remove( "ConditionGravity" );
			}
        }
	}
}
