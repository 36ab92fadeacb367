/*
 * Drives locally controlled movement. Restart puts the move controller in standard manual mode;
 * the first update starts the move action and refreshes super armor, and later updates replay the
 * action whenever it stops. Ending the state also stops movement.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
	public class Move : ObjectStateBase
	{
		public Move()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.MOVE; } }

		public override void Restart(ObjectStateExtend extend)
		{
			SetUpdateFunction(Init);
			battleData.MoveCtrl.RequestManualMoveMode(MoveController.MoveMode.Standerd);
		}

		public override void onStateEnd()
		{
			requestEndState();
			battleData.MoveCtrl.RequestStopMove();
		}

		public void Init()
		{
			PlayAction(battleData.MoveActionID);
			SetUpdateFunction(MoveUpdate);

			UpdateSuperArmorCondition();
		}

		public void MoveUpdate()
		{
			// モーションループ処理
			if (!IsPlayingAction(battleData.MoveActionID))
			{
				PlayAction(battleData.MoveActionID);
			}
		}
	}
}
