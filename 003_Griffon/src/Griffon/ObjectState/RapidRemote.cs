/*
 * Remote counterpart of Rapid. It decides whether the object is moving from the state controller's
 * move vector instead of the move controller, and it changes neither the move mode nor the rapid
 * state.
 */
using UnityEngine;
using GriffonData;

namespace Griffon.ObjectState
{
	public class RapidRemote : ObjectStateBase
	{
		public RapidRemote()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.RAPID_REMOTE; } }

		public override void Restart(ObjectStateExtend extend)
		{
			SetUpdateFunction(Observation);
		}

		public override void onStateEnd()
		{
			requestEndState();
		}

		public void Observation()
		{
			if (battleData == null || battleData.StateCtrl == null)
			{
				return;
			}

			// Moving means a squared length above 1e-5, which is a length above about 0.00316;
			// anything smaller counts as standing.
			bool isMoving = 1.0E-05f < battleData.StateCtrl.MoveVector.sqrMagnitude;
			if (isMoving)
			{
				if (!IsPlayingAction(ACTION_ID.DASH_SHORT_STEP))
				{
					PlayAction(ACTION_ID.DASH_SHORT_STEP);
				}
			}
			else
			{
				if (!IsPlayingAction(ACTION_ID.RAPID_STAND))
				{
					PlayAction(ACTION_ID.RAPID_STAND);
				}
			}
		}
	}
}
