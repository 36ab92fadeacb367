/*
 * Dash state: Init records the target distance, plays DASH_START and attaches a dash effect. For
 * the locally controlled character, Homing moves it toward the target in fixed steps, and the
 * network move controller is told where the dash goes. For other characters the update does
 * nothing and the state waits to be ended from outside. DashEnd stops the effect's emission before
 * ending the state.
 */
using UnityEngine;
using Game.Manager;

namespace Griffon.ObjectState
{
    // ダッシュ
    public class Dash : ObjectStateBase
    {
		override public OBJECT_STATE StateType
		{
			get { return OBJECT_STATE.DASH; }
		}
		
		private Vector3 m_targetPosition;
		
		private float m_targetDistance;

        private GameObject m_dashEffect;

		private void DashStart()
		{
			// Measured once; Homing then subtracts each step instead of measuring again, so the
			// dash ends after this distance has been covered.
			m_targetDistance = Vector3.Distance( m_targetPosition, CachedTransform.position );
			PlayAction(ACTION_ID.DASH_START);

            Object.Destroy(m_dashEffect);
            Vector3 dashDir = CachedTransform.forward;
            int id = 0;
            // The effect choice depends only on the sign of forward.x; zero counts as the negative
            // side.
            if (dashDir.x > 0)
            {
                id = 10000132;
            }
            else
            {
                id = 10000131;
            }
            var loadNotification = new EffectLoadNotification(battleData.effectOwner);
            loadNotification.OnResultGameObject = obj =>
            {
                if (obj == null)
                    return;

                m_dashEffect = obj;
                m_dashEffect.transform.position = CachedTransform.position;
                m_dashEffect.transform.parent = CachedTransform;
            };
            battleData.EffectRoot.CreateEffect(id, true, loadNotification);

			SetUpdateFunction( WaitEnd );
			
			// 自キャラの時は、ホーミングと回復時間管理を行う。
			if( CharaManager.GetInstance().IsUnderControl(battleData.ObjectID) == true )
			{
				SetFixedUpdateFunction( Homing );

				if (this.battleData.NetworkMoveCtrl != null)
				{
					battleData.NetworkMoveCtrl.OnDashStart(m_targetPosition);
				}
			}
		}

		private void DashEnd()
		{
            // Particles stop emitting rather than vanishing; the effect object itself is destroyed
            // by the next DashStart.
            if (m_dashEffect != null)
            {
                var particleSystems = m_dashEffect.GetComponentsInChildren<ParticleSystem>();
                if (particleSystems != null)
                {
                    foreach (var ps in particleSystems)
                        ps.enableEmission = false;
                }
                else
                {
                    Object.Destroy(m_dashEffect);
                    m_dashEffect = null;
                }
            }

			requestEndState();
		}

		override public void Restart(ObjectStateExtend extend)
		{
			// 目的値と速度を取得する。
			extend.GetPosition( out m_targetPosition ); 
			SetUpdateFunction(Init);
		}

        // 初期化
        private void Init()
        {
			DashStart();
        }
		
		// 終了待ち
		private void WaitEnd()
		{}

		// ホーミング
		private void Homing()
		{
			Vector3 currentPos = CachedTransform.position;
			Vector3 sa = m_targetPosition - currentPos;
			sa.Normalize();
			
			// Dash speed is 1.5 times the actual move speed: at 4 units/s and a 0.02 s fixed step
			// the object moves 0.12 per step, so a 3-unit dash takes 25 steps.
			float dashSpeed = this.battleData.ActualMoveSpeed * AutoAttackSpeedRate;

			Transform t = CachedTransform;
			float moveDistance = dashSpeed * Time.fixedDeltaTime;
			m_targetDistance -= moveDistance;
			if( m_targetDistance <= 0 )
			{
				t.position = m_targetPosition;

				DashEnd();
				return;
			}
			
			Vector3 movepos = currentPos + sa * moveDistance;
			// When the object is already at the target the direction is zero and the position is
			// left alone.
			if( Vector3.zero != sa ) {
				t.position = movepos;
			}
		}
		
		public const float AutoAttackSpeedRate = 1.5f;
		
		// ダッシュを打ち切る時点でステート遷移が完了する必要がある
		override public void onStateEnd()
		{
            DashEnd();
            // dash終了時 以降のstateに移行してやる
            base.requestEndState();
		}
	}
}
