/*
 * Knockback pushes the unit back and plays its knockback motions. Whether it applies depends on
 * param minus the unit's weight. That remainder looks up move and rigid times, and their sum
 * replaces the duration passed to the base activation. KnockbackAction then steps through the
 * start, loop and end motions as the time counts down. The KNOCKBACK object state is requested
 * with a direction away from the damage position. Deactivate ends that state and stops the update.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
    /// <summary>
    /// Motion sequencer for a knockback. It plays the start motion, switches to the loop motion
    /// once the start motion stops playing, and plays the end motion when the remaining time drops
    /// below the end motion's length.
    /// </summary>
    internal class KnockbackAction
    {
        ActionController m_actionCtrl;
        /// <summary>
        /// ID of the motion started last, used so the end motion is started only once.
        /// </summary>
        ACTION_ID m_nowActionID;

        /// <summary>
        /// アクションタイマー.
        /// </summary>
        private float m_actionTimer;

        /// <summary>
        /// アクション終了間に要する速度時間.
        /// </summary>
        private float m_endActionTime;

        /// <summary>
        /// 更新.
        /// </summary>
        private System.Action<float> m_updateFunc;

        public KnockbackAction()
        {
        }

        public void Init( BattleData battleData, float actionTime)
        {
            m_actionTimer = actionTime;
            m_actionCtrl = battleData.ActionCtrl;
            // With no action controller the end time is 0, so the switch to the end motion waits
            // until the timer goes below zero.
            m_endActionTime = ( m_actionCtrl != null ) ? m_actionCtrl.GetMotionTime( ACTION_ID.KNOCK_ED ) : 0f;

            // Init sets the timer and starts the start motion right away, so it can be called
            // again for each new knockback.
            PlayAction( ACTION_ID.KNOCK_ST );
            m_updateFunc = this.UpdateStartAction;
        }

        public void Update( float time )
        {
            m_actionTimer -= time ;
            // Time counts down. For example, a 1.0 s duration with a 0.3 s end motion switches to
            // the end motion at 0.3 s left. Once below the threshold the end motion is started
            // only once.
            if( m_actionTimer < m_endActionTime && m_nowActionID != ACTION_ID.KNOCK_ED ) {
                PlayAction( ACTION_ID.KNOCK_ED );
                m_updateFunc = this.UpdateEndAction;
            }

            // The end-motion switch happens before this call, so the same frame already runs
            // UpdateEndAction.
            if( m_updateFunc != null ) {
                m_updateFunc( time );
            }
        }

        protected void UpdateStartAction( float time )
        {
            // Polled on every update: as soon as the start motion stops playing, the loop motion
            // takes over.
            if( ! IsPlayingAction( ACTION_ID.KNOCK_ST ) ) {
                PlayAction( ACTION_ID.KNOCK_LP );
                m_updateFunc = this.UpdateLoopAction;
            }
        }

        /// <summary>
        /// The loop and end phases do nothing per frame; the switch to the end motion is made in
        /// Update.
        /// </summary>
        protected void UpdateLoopAction( float time )
        {
        }

        protected void UpdateEndAction( float time )
        {
        }

        private bool PlayAction( ACTION_ID id )
        {
            m_nowActionID = id;
            // m_actionCtrl may be null here, as in the other helpers.
            return ( m_actionCtrl != null ) ? m_actionCtrl.StartAction( id ) : false;
        }

        private void PauseAction()
        {
            if( m_actionCtrl != null )
            {
                m_actionCtrl.PauseAction();
            }
        }

        private bool IsPlayingAction()
        {
            return IsPlayingAction( m_nowActionID );
        }

        private bool IsPlayingAction( ACTION_ID id )
        {
            return ( m_actionCtrl != null ) ? m_actionCtrl.IsNowPlayingAction( id ) : false;
        }
    }


	internal class Knockback : ConditionBase
	{
        /// <summary>
        /// One sequencer per condition, reused by each Activate through Init.
        /// </summary>
        private KnockbackAction m_action = new KnockbackAction();

		public Knockback( BattleData myBattleData ) : base( myBattleData )
		{
		}

		/// <summary>
		/// 動かないか.
		/// </summary>
		/// <returns><c>true</c>, if stationary was ised, <c>false</c> otherwise.</returns>
		public override bool IsStationary()
		{
			return true;
		}

		/// <summary>
		/// コンディション種類.
		/// </summary>
		/// <returns>コンディション種類.</returns>
		protected override ConditionAction GetConditionType()
		{
			// Reports FORCED_COMEBACK; KnockbackFaint overrides this with its base type.
			return ConditionAction.FORCED_COMEBACK;
		}

		/// <summary>
		/// Motions are skipped while the unit is immobilized or fainted, which leaves those
		/// conditions in control of its animation. With no condition controller the motions are
		/// allowed.
		/// </summary>
		protected bool IsEnableAction()
		{
			if( m_action == null ) {
				return false;
			}
			// ステート状態チェック
			if( battleData.ConditionCtrl == null ) {
				return true;
			}

			if( battleData.ConditionCtrl.IsImmobilized() ||
				battleData.ConditionCtrl.IsActiveFaint() )
            {
                return false;
            }
			
			return true;
		}

        /// <summary>
        /// Per-frame update. The sequencer's timer does not advance while motions are disabled.
        /// </summary>
        protected void UpdateAction( float time )
        {
            if( IsEnableAction() )
            {
                m_action.Update( time );
            }
        }

		/// <summary>
		/// このスキルがアクティベート可能か.
		/// </summary>
		/// <returns><c>true</c>, if activate was caned, <c>false</c> otherwise.</returns>
		/// <param name="param">Parameter.</param>
		/// <param name="fromBattleData">From battle data.</param>
		public override bool CanActivate( float param , BattleData fromBattleData )
		{
			// 重量がいっぱいならかからない
			if( ! base.CanActivate( param , fromBattleData ) ) {
				return false;
			}

			// ノックバック残量を確認しておく
			int knockbackValue = (int)param - battleData.Weight;
			// The param must still exceed the weight after truncation. Param 150 on weight 100
			// leaves 50 and is allowed; param 100.9 on weight 100 leaves 0 and is refused.
			if( knockbackValue <= 0 ) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// アクティベート時.
		/// </summary>
		/// <returns><c>true</c>, if activate was caned, <c>false</c> otherwise.</returns>
		/// <param name="time">Time.</param>
		/// <param name="fromBattleData">From battle data.</param>>
		/// <param name="damagePosition">Damage position.</param>
		/// <param name="param">Parameter.</param>
		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			// アクティベート可能でないない場合はリターンする
			if( ! CanActivate( param , fromBattleData ) ) {
				// Activate checks CanActivate itself because the knockback data lookup below needs
				// a positive remainder.
				return false;
			}

            // ノックバック残量を確認して、ノックバック実行
            int knockbackValue = (int)param - battleData.Weight;

			// The remainder selects the knockback data. For example, moveTime 0.4 and rigidTime
			// 0.6 give a duration of 1.0, which replaces the caller's time.
			GriffonData.KNOCKBACK_DATA knockbackData = DatabaseAsset.GetInstance().GetKnockbackData( knockbackValue );

			// 時間を算出
            time = knockbackData.moveTime + knockbackData.rigidTime;

			// ベースのアクティベート処理
			if( ! base.Activate( time , fromBattleData , damagePosition , param ) ) {
				// base.Activate receives the computed duration, not the caller's.
				return false;
			}

            if( IsEnableAction() )
            {
                // The sequencer gets the same total duration, so its end motion lines up with the
                // end of the condition.
                m_action.Init( this.battleData , time );
                m_updateFunc = this.UpdateAction;
            }

			// ステートリクエスト
			ObjectStateController objectStateCtrl = battleData.StateCtrl;
			// The KNOCKBACK state receives only moveTime, so the movement stops before the rigid
			// part of the duration.
			if( objectStateCtrl != null )
			{
				// 方向算出.
				Vector3 direction = GetDirection( damagePosition );

				// ノックバックの動作のためのエクステンド
				ObjectStateExtend knockbackExtend = new ObjectState.KnockbackExtend( direction , knockbackData.moveTime );

				// リクエスト
				objectStateCtrl.RequestState( OBJECT_STATE.KNOCKBACK , knockbackExtend );
			}

			return true;
		}

		/// <summary>
		/// ノックバックの方向を取得.
		/// </summary>
		/// <returns>The direction.</returns>
		/// <param name="damagePosition">Damage position.</param>
		Vector3 GetDirection( Vector3? damagePosition )
		{
			return GetDirection( damagePosition , this.gameObject , this.battleData );
		}

		/// <summary>
		/// Returns the unit's forward vector or its reverse, whichever points away from the damage
		/// position; the result always lies on the facing axis.
		/// </summary>
		public static Vector3 GetDirection( Vector3? damagePosition , GameObject target , BattleData battleData )
		{
			// 位置関係が取得できないのなら、ZEROベクトルを返す.
			if( ! damagePosition.HasValue || target == null || battleData == null ) {
				// A missing damage position, target or battle data gives no push direction.
				return Vector3.zero;
			}

			// 現在の角度ベクトルをFORWARDにする.
			float nowAngle =  ( battleData.Direction == DIRECTION.LEFT )?  battleData.LeftAngle :  battleData.RightAngle;
			// Forward vector from the yaw of the side the unit currently faces.
			Vector3 nowForward = Quaternion.Euler( 0 , nowAngle , 0 ) * Vector3.forward;

			// ダメージポジションとの位置関係を調べる
			Vector3 vec = target.transform.position - damagePosition.Value;
			vec.Normalize();
			float dot = Vector3.Dot( nowForward , vec );
			// Example: yaw 90 gives forward (1,0,0). With the target at x 0 and the damage at x 2,
			// vec is (-1,0,0) and dot is -1, so the push is (-1,0,0), away from the damage.
			return ( dot < 0 ) ? -nowForward : nowForward;
		}

		/// <summary>
		/// 効果解除時.
		/// </summary>
		public override void Deactivate()
		{
			// 基本ディアクティベート処理
			base.Deactivate();

			// ステートリクエスト
			ObjectStateController objectStateCtrl = battleData.StateCtrl;
			if( objectStateCtrl != null ) {
				objectStateCtrl.RequestStateEnd( OBJECT_STATE.KNOCKBACK );
			}

			// Clearing the update delegate stops the sequencer once the condition ends.
			m_updateFunc = null;
		}
	}
}
