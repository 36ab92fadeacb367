/*
 * Wraps the action controller for one object. It plays actions, remembers the last requested ID,
 * and subscribes to the controller's collision, damage, action-end and front-move events as well
 * as the hit controller's attack-hit event. Subclasses override the empty handlers. Dispose has to
 * run to unsubscribe, and ObjectStateBase calls it before each new action.
 */
using System;
using Solleren.Griffon.Network;
using Game;
using Game.Manager;
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class ObjectAction : IDisposable
	{
		protected ActionController m_actionCtrl;

		/// <summary>
		/// Set by every PlayAction call, even when starting the action fails; the parameterless
		/// IsPlayingAction checks this ID.
		/// </summary>
		private uint m_nowActionID = 0;

		protected GameObject gameObject { get; set; }

		protected BattleData battleData { get; set; }

		private Transform transform;

		protected Transform CachedTransform
		{
			get
			{
				if (transform == null)
				{
					transform = gameObject.transform;
				}
				return transform;
			}
		}
		public ObjectAction(BattleData _battleData)
		{
			battleData = _battleData;
			gameObject = _battleData.gameObject;
			m_actionCtrl = _battleData.ActionCtrl;
			m_actionCtrl.onCollision += this.onCollisionAppear;
			m_actionCtrl.onDamage += this.onDamageAppear;
			m_actionCtrl.onActionEnd += this.onActionEnd;
			m_actionCtrl.onFrontMove += this.onActionMove;

			// The hit controller may be absent, so the attack-hit subscription is optional, and
			// Dispose repeats the same check before unsubscribing.
			if (battleData.HitCtrl != null)
			{
				battleData.HitCtrl.OnAttackHit += this.onAttackHit;
			}
		}

		public virtual void Dispose()
		{
			m_actionCtrl.onCollision -= this.onCollisionAppear;
			m_actionCtrl.onDamage -= this.onDamageAppear;
			m_actionCtrl.onActionEnd -= this.onActionEnd;
			m_actionCtrl.onFrontMove -= this.onActionMove;

			if (battleData.HitCtrl != null)
			{
				battleData.HitCtrl.OnAttackHit -= this.onAttackHit;
			}
		}

		public virtual bool PlayAction(uint id)
		{
			return PlayAction(id, null);
		}

		public virtual bool PlayAction(uint id, float? fadeTime)
		{
			m_nowActionID = id;

			return m_actionCtrl.StartAction(m_nowActionID, fadeTime);
		}

		public virtual bool IsPlayingAction(ACTION_ID id)
		{
			return IsPlayingAction((uint)id);
		}

		public virtual bool IsPlayingAction(uint id)
		{
			return m_actionCtrl.IsNowPlayingAction(id);
		}

		public virtual bool IsPlayingAction()
		{
			return m_actionCtrl.IsNowPlayingAction(m_nowActionID);
		}

		public virtual void PauseAction()
		{
			m_actionCtrl.PauseAction();
		}

		public virtual void RestartAction()
		{
			m_actionCtrl.RestartAction();
		}

		public virtual void StopAction()
		{
			m_actionCtrl.StopAction();
		}

		public bool ExistAction(uint actionID)
		{
			return m_actionCtrl.ExistAction(actionID);
		}

		public virtual void onAttackHit( DAMAGE_DATA damage ) {}

		public virtual void onActionEnd() { }

		public virtual void onCollisionAppear(CRITERION_TYPE type, Vector3 offset, float time, float width, float height, int id) { }

		public virtual void onDamageAppear(CRITERION_TYPE type, Vector3 offset, float time, float width, float height) {}

		/// <summary>
		/// Turns the object to face its direction angle unless free rotation is on. It then negates
		/// the move, converts it from world space into the object's local space and applies it as a
		/// forced move.
		/// </summary>
		public virtual void onActionMove(Vector3 move, float time)
		{
			if (!battleData.StateCtrl.IsFreeRotateMode )
			{
				battleData.StateCtrl.DirectRotate( battleData.GetAngleFromDirection() );
			}
			move = battleData.CachedTransform.InverseTransformDirection( -move );
			battleData.MoveCtrl.UpdateForceMove(move);
		}

		public virtual void onUpdate() { }

		public virtual bool FireSkillAction() { return false; }
	}
}
