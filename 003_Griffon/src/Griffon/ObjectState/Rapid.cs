/*
 * Rapid state for the locally controlled object. On start it marks the rapid state and puts the
 * move controller in rapid mode. Each frame it plays the short-step action while moving or the
 * rapid stand action while still, starting whichever is not already playing. Ending stops movement
 * and resets the rapid state.
 */
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class Rapid : ObjectStateBase
	{
		public const float short_move = 0.5f;
		public const float short_back_move = 0.25f;

		public Rapid()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.RAPID; } }

		public override void Restart(ObjectStateExtend extend)
		{
			SetUpdateFunction(Observation);
			battleData.StateCtrl.SetRapidState();
			battleData.MoveCtrl.RequestManualMoveMode(MoveController.MoveMode.Rapid);
		}

		public override void onStateEnd()
		{
			battleData.MoveCtrl.RequestStopMove();
			requestEndState();
			battleData.StateCtrl.ResetRapidState();
		}

		public void Observation()
		{
			if (battleData.MoveCtrl.IsMoving)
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
