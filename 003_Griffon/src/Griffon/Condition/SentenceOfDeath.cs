#pragma warning disable 1591
using UnityEngine;
using Game.Manager;

namespace Griffon.Condition
{
	public class SentenceOfDeath : EffectOnly
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Griffon.Condition.SentenceOfDeath"/> class.
		/// </summary>
		/// <param name="myBattleData">My battle data.</param>
		public SentenceOfDeath( BattleData myBattleData ) : base( myBattleData , ConditionAction.SENTENCE_OF_DEATH )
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

			// param counts down seconds; at expiry the controlled character dies instantly,
			// without HP damage.
			m_updateFunc = UpdateCountdown;
			return true;
		}

		/// <summary>
		/// カウントダウンを更新する.
		/// </summary>
		private void UpdateCountdown( float deltaTime )
		{
			// 経過時間で減らしていく.
			UpdateParam( ConditionParam - deltaTime );

			// 0になったら死亡処理.
			if( ConditionParam < 0 ) {
				// 操作対象かどうか判定
				if( Game.Manager.ManagerBase<CharaManager>.GetInstance().IsUnderControl( battleData.ObjectID ) ) { // 操作対象の場合のみの処理
					// 値を0に固定
					UpdateParam( 0.0f );

					// 死の宣告はHPにダメージを与えず即死させる
					battleData.ConditionCtrl.RequestInstantDeath();

					// 更新終了
					m_updateFunc = null;
				}
			}
		}
	}
}
