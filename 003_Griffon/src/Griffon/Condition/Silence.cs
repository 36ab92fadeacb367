using UnityEngine;

namespace Griffon.Condition
{
	/// <summary>
	/// Silence.
	/// </summary>
	public class Silence : EffectOnly
	{
		public Silence( BattleData myBattleData ) : base( myBattleData , ConditionAction.SILENCE )
		{
		}

		/// <summary>
		/// Activate the set condition.
		/// </summary>
		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			// ベースのアクティベート処理
			if( ! base.Activate( time , fromBattleData , damagePosition , param ) ) {
				return false;
			}

			// 沈黙処理
			battleData.ConditionCtrl.SetSilence( true );
			return true;
		}

		/// <summary>
		/// Deactivate this instance.
		/// </summary>
		public override void Deactivate()
		{
			// ベースのディアクティベート処理
			base.Deactivate();

			// 沈黙終了
			battleData.ConditionCtrl.SetSilence( false );
		}
	}
}
