/*
 * Base for conditions that hold the unit in a fixed action state. Activate installs
 * ObserveObjectState as the update delegate and requests the state. The observer requests it again
 * whenever the state controller allows a change to it, so the state comes back after being
 * interrupted. The request plays the visual data's start, loop and end actions and waits on a
 * condition that derived classes can replace.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	///<summary>
	/// 硬直状態をつくる.
	/// </summary>
	public abstract class Stationary : EffectOnly
	{
		protected ConditionActionContoller conditionActionCtrl;

		public Stationary( ConditionActionContoller _conditionAction , BattleData myBattleData , ConditionAction _id ) : base( myBattleData , _id )
		{
			conditionActionCtrl = _conditionAction;
		}

		/// <summary>
		/// Immobilized overrides this to return IMMOBILIZED.
		/// </summary>
		protected virtual OBJECT_STATE ActivateObjectStateID()
		{
			return OBJECT_STATE.STATIONARY;
		}

		public override bool IsStationary()
		{
			return true;
		}

		public override bool Activate( float time , BattleData fromBattleData , Vector3? damagePosition , float param )
		{
			if( ! base.Activate( time , fromBattleData , damagePosition , param ) ) {
				return false;
			}

			m_updateFunc = ObserveObjectState;
			RequestState();
			return true;
		}

		void ObserveObjectState( float deltaTime )
		{
			// CanChangeState decides whether the active state may switch to the target state; the
			// request is repeated only when it may.
			if( ObjectStateController.CanChangeState( battleData.StateCtrl.GetActiveState() , ActivateObjectStateID() ) )
			{
				RequestState();
			}
		}

		public virtual void RequestState()
		{
			RequestActionState( () =>
			{
				// The state holds while the condition controller still has any stationary
				// condition, not only this one.
				return conditionActionCtrl.HasStationaryCondition();
			} );
		}

		/// <summary>
		/// Reads the start, loop and end actions from visualData, so it relies on the visual data
		/// found in the EffectOnly constructor.
		/// </summary>
		protected void RequestActionState( System.Func<bool> waitCondition )
		{
			battleData.StateCtrl.RequestActionState(
				visualData.startAction ,
				visualData.loopAction ,
				visualData.endAction ,
				waitCondition ,
				ActivateObjectStateID()
			);
		}
	}
}
