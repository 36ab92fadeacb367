#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	/// <summary>
	/// Condition that pushes the target with a constant force along one axis chosen by the
	/// condition id.
	/// </summary>
	public class ExternalForce : EffectOnly
	{
		private const string CONDITION_EXTERNAL_FORCE = "ConditionExternalForce"; // 状態異常の現状実装値
		private global::ExternalForce.ForceDirection forceDirection;

		/// <summary>
		/// Initializes a new instance of the <see cref="Griffon.Condition.ExternalForce"/> class.
		/// </summary>
		/// <param name="myBattleData">My battle data.</param>
		public ExternalForce( BattleData myBattleData , ConditionAction conditionAction ) : base( myBattleData , conditionAction )
		{
			// Any other id leaves the default enum value in forceDirection.
			if( conditionAction == ConditionAction.VIRTICAL_LIFT){
				forceDirection = global::ExternalForce.ForceDirection.Vertical;
			}else if( conditionAction == ConditionAction.HORIZONTAL_PRESS ){
				forceDirection = global::ExternalForce.ForceDirection.Horizontal;
			}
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

			// A Weight of 100 or more makes the target immune.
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
			if( externalForceCtrl != null )
			{
				// value = 動く力(N)
				externalForceCtrl.Add
				(
					GetConditionExternalKey() , new global::ExternalForce
					(
						ConditionParam , 
						forceDirection
					)
				);
			}
		}

        public override void Deactivate()
        {
            base.Deactivate();

			// 外力コントローラを取得
			global::ExternalForceController externalForceCtrl = battleData.ExternalForceCtrl;
			if( externalForceCtrl != null )
			{
				externalForceCtrl.Remove(GetConditionExternalKey());
			}
        }

		/// <summary>
		/// Get the condition external Key.
		/// </summary>
		private string GetConditionExternalKey()
		{
			// The key holds the direction, so a vertical and a horizontal force can coexist and
			// each Deactivate removes only its own.
			return CONDITION_EXTERNAL_FORCE + forceDirection.ToString();
		}
	}
}
