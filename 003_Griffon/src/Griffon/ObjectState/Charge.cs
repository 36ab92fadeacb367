/*
 * Charge state: each frame Observation plays the moving or standing charge action and, when the
 * charge level changes, swaps the attached charge effect. Effects load asynchronously, so
 * StopEffect bumps a request counter and results from replaced requests are thrown away.
 * onStateEnd stops the effect, ends the state and stops charge movement.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
    // チャージ
    public class Charge : ObjectStateBase
    {
		override public OBJECT_STATE StateType
		{
			get { return OBJECT_STATE.CHG_ATK; }
		}
		
		override public void Restart(ObjectStateExtend extend)
		{
			SetUpdateFunction( Observation );
			battleData.MoveCtrl.RequestManualMoveMode(MoveController.MoveMode.Charge);
		}
		
		override public void onStateEnd()
		{
            StopEffect();
			base.requestEndState();
            battleData.MoveCtrl.RequestStopMove();

        }

		// 監視
		public void Observation()
		{
			if (battleData.MoveCtrl.IsMoving)
			{
                PlayAction(ACTION_ID.CHARGE_MOVE);
			}
			else
			{
                PlayAction(ACTION_ID.CHARGE);
			}
			
			// チャージレベルに応じたエフェクトを生成する
			if (this.m_lastChargeLevel != battleData.StateCtrl.ChargeLevel)
			{
                StopEffect();
                int effectChargeLv1 = 10000071;
                int effectChargeLv2 = 10000072;
                int effectChargeLv3 = 10000073;

                int effectID = 0;
                switch (battleData.StateCtrl.ChargeLevel)
				{
					case 1: effectID = effectChargeLv1; break;
					case 2:	effectID = effectChargeLv2;	break;
					case 3:	effectID = effectChargeLv3;	break;
				}
				if (effectID != 0)
				{
                    var loadNotification = new EffectLoadNotification(battleData.effectOwner);
                    // Captured after StopEffect has bumped the counter: on a change to level 1 the
                    // counter goes 0 to 1 and 1 is captured; if level 2 follows before that load
                    // returns, the counter becomes 2 and the first callback, still holding 1,
                    // destroys its object.
                    int requestId = this.m_effectRequestId;
                    loadNotification.OnResultGameObject = obj =>
                    {
                        // The load can finish after a later StopEffect, so an outdated result is
                        // destroyed here.
                        if (requestId != this.m_effectRequestId)
                        {
                            if (obj != null)
                            {
                                Object.Destroy(obj);
                            }
                            return;
                        }
                        this.m_ChargeEffect = obj;
                        if (this.m_ChargeEffect != null)
                        {
                            this.m_ChargeEffect.transform.parent = CachedTransform;
                            // Parented to the character so it follows it, raised 0.75 on local Y.
                            this.m_ChargeEffect.transform.localPosition = new Vector3(0f, 0.75f, 0f);
                        }
                    };
                    battleData.EffectRoot.CreateEffect(effectID, true, loadNotification);  // 使い回ししないエフェクト
                }
                this.m_lastChargeLevel = battleData.StateCtrl.ChargeLevel;
			}
		}
		

		private const float c_chargeMoveRate = 0.5f;

        private uint m_lastChargeLevel = 0;

        private GameObject m_ChargeEffect = null;

        private int m_effectRequestId = 0;

        private void StopEffect()
        {
            // Incremented even when no effect exists, so every pending load becomes outdated.
            m_effectRequestId++;
            if (m_ChargeEffect != null)
            {
                bool isParticle = false;
                var particleSystems = m_ChargeEffect.GetComponentsInChildren<ParticleSystem>();
                foreach (var ps in particleSystems)
                {
                    if (ps != null)
                    {
                        ps.enableEmission = false;
                        isParticle = true;
                    }
                }
                // Objects with particle systems stop emitting and are destroyed one second later
                // so already emitted particles can finish; objects without any are destroyed at
                // once.
                if (!isParticle)
                {
                    Object.Destroy(m_ChargeEffect);
                    m_ChargeEffect = null;
                }
                else
                {
                    Object.Destroy(m_ChargeEffect, 1.0f);
                }
            }
        }

    }
}
