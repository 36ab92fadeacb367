/*
 * Base for conditions that stop the unit entirely. It reports itself immobilized and requests the
 * IMMOBILIZED object state instead of STATIONARY. That state is held while the condition
 * controller still has any immobilized condition.
 */
#pragma warning disable 1591
using UnityEngine;
using Griffon.ObjectState;

namespace Griffon.Condition
{
	///<summary>
	/// 行動停止の特殊処理。
	/// </summary>
	public abstract class Immobilized : Stationary
	{
		public Immobilized( ConditionActionContoller _conditionAction , BattleData myBattleData , ConditionAction _id ) : base( _conditionAction , myBattleData , _id )
		{
		}

		public override bool IsImmobilized()
		{
			return true;
		}

		protected override OBJECT_STATE ActivateObjectStateID()
		{
			return OBJECT_STATE.IMMOBILIZED;
		}

		public override void RequestState()
		{
			base.RequestActionState( () =>
			{
				// The wait condition checks immobilized conditions rather than stationary ones, so
				// the state persists while another immobilizing condition remains.
				return conditionActionCtrl.HasImmobilizedCondition();
			} );
		}
	}
}
