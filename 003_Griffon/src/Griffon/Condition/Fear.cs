/*
 * Fear makes the unit run horizontally away from the condition's source. Once the base activation
 * succeeds, Activate fixes the flee direction from the x offset between the unit and the source.
 * It then installs RunAway as the update delegate. RunAway keeps the FEAR object state requested
 * and writes the move vector on every call. Deactivate asks the state controller to end FEAR.
 */
#pragma warning disable 1591
using Griffon.ObjectState;
using UnityEngine;

namespace Griffon.Condition
{
	/// <summary>
	/// Fear.
	/// </summary>
	public class Fear : EffectOnly
	{
		/// <summary>
		/// Flee direction, a unit vector along x that is set on each successful Activate.
		/// </summary>
		Vector3 fearMoveVector = new Vector3 ();

		public Fear( ConditionActionContoller _conditionAction , BattleData myBattleData ) : base( myBattleData , ConditionAction.FEAR )
		{
		}

		/// <summary>
		/// Determines whether this instance is stationary.
		/// </summary>
		public override bool IsStationary()
		{
			return true;
		}

		/// <summary>
		/// Activate the set condition.
		/// </summary>
		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			// ベースのアクティベート処理
			bool isActivate = base.Activate( time , fromBattleData , damagePosition , param );
			if( ! isActivate ) {
				return false;
			}

			// 逃げる方向を算出する.
			Vector3 spellerPos =  new Vector3();
			// Without a source the unit's own position is used, so the x offset is 0 and the check
			// below picks left. A unit at x 5 feared by a caster at x 2 gets an offset of 3 and
			// flees right.
			if( fromBattleData != null ) {
				spellerPos = fromBattleData.CachedTransform.position;
			} else {
				// 詠唱者情報が無いなら自身を使う
				spellerPos = battleData.CachedTransform.position;
			}

			// 向いている方向が詠唱者から見て左か右かを判別し逃げる方向を算出する
			if( (battleData.CachedTransform.position - spellerPos).x > 0.0f ) {
				// 右に逃げる
				fearMoveVector = new Vector3( 1 , 0.0f , 0.0f );
			} else {
				// 左
				fearMoveVector = new Vector3( -1 , 0.0f , 0.0f );
			}

			// RunAway becomes the update delegate and receives the frame's delta time.
			m_updateFunc = RunAway;

			return true;
		}

		/// <summary>
		/// Run away.
		/// スキルを呼び出しをキャンセルし、恐怖方向にバトルデータ上で動かして敵に走ってもらう.
		/// </summary>
		private void RunAway( float deltaTime )
		{
			// スキル呼び出し停止
			if( battleData.StateCtrl.GetActiveState() != OBJECT_STATE.FEAR ) {
				// The state is requested only when another state is active, so FEAR is not
				// requested again on every call while it already holds.
				battleData.StateCtrl.RequestState( OBJECT_STATE.FEAR );
			}

			// The move vector is written on every call, so the flee direction persists while the
			// state is FEAR.
			battleData.StateCtrl.MoveVector = fearMoveVector;
		}

        /// <summary>
        /// Deactivate this instance.
        /// 解除処理
        /// </summary>
        public override void Deactivate()
        {
			base.Deactivate();

			// 恐怖から手を放すリクエスト
			battleData.StateCtrl.RequestStateEnd( OBJECT_STATE.FEAR );
        }
	}
}
