using UnityEngine;

namespace Griffon.Condition
{
	/// <summary>
	/// Vanish.
	/// </summary>
	internal class Vanish : ConditionBase
	{
		/// <summary>
		/// Hides the character by switching off its renderers.
		/// </summary>
		public Vanish( BattleData myBattleData ) : base( myBattleData )
		{
		}

		protected override ConditionAction GetConditionType()
		{
			return ConditionAction.VANISH;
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

			// コンポーネントを切る
			SetComponentEnable( false );
			return true;
		}

		/// <summary>
		/// Deactivate this instance.
		/// </summary>
		public override void Deactivate()
		{
			// ベースのディアクティベート処理
			base.Deactivate();

			// コンポーネントを有効に戻す
			SetComponentEnable( true );
		}

		/// <summary>
		/// コンポーネントの有効化をセットする.
		/// </summary>
		/// <param name="isOn">If set to <c>true</c> is on.</param>
		public void SetComponentEnable( bool isOn ) {
			// レンダラのコンポーネントを強制的に切る
			foreach( Renderer c in gameObject.GetComponentsInChildren<Renderer>() ) {
				// マスクアイテム対応
				Transform trs = c.gameObject.transform.parent;
				// Renderers under DamageCollision are left unchanged in both directions.
				if( trs != null &&
				   "DamageCollision" == trs.gameObject.name ) {
					continue;
				}
				c.enabled = isOn;
			}
		}
	}
}
