/*
 * Loops the move action the same way as Move, but leaves the move controller alone: it sets no
 * manual mode on start and does not stop movement on end.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
	public class MoveRemote : ObjectStateBase
	{
		public MoveRemote()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.MOVE_REMOTE; } }

		public override void Restart(ObjectStateExtend extend)
		{
			SetUpdateFunction(Init);
		}

		public override void onStateEnd()
		{
			requestEndState();
		}

		private void Init()
		{
			PlayAction(battleData.MoveActionID);
			SetUpdateFunction(MoveUpdate);

			UpdateSuperArmorCondition();
		}

		private void MoveUpdate()
		{
			// モーションループ処理
			if (!IsPlayingAction(battleData.MoveActionID))
			{
				PlayAction(battleData.MoveActionID);
			}
		}
	}
}
