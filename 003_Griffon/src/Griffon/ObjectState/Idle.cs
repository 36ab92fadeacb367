/*
 * Keeps the object's idle action playing. The first update starts the action and refreshes super
 * armor, and every later update restarts the action whenever it has stopped and exists in the
 * action controller. The state has no ending of its own: only onStateEnd clears its update
 * function.
 */
using UnityEngine;
using GriffonData;

namespace Griffon.ObjectState
{
	public class Idle : ObjectStateBase
	{
		public Idle()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.IDLE; } }

		public override void Restart(ObjectStateExtend extend)
		{
			SetUpdateFunction(Init);
		}

		public override void onStateEnd()
		{
			requestEndState();
		}

		public void Init()
		{
			SwitchIdleAction();
			SetUpdateFunction(WaitEnd);

			UpdateSuperArmorCondition();
		}

		public void WaitEnd()
		{
			SwitchIdleAction();
		}

		private void SwitchIdleAction()
		{
			if (battleData.ActionCtrl != null &&
				battleData.ActionCtrl.GetActionOrDefault(battleData.IdleActionID) != null &&
				!IsPlayingAction(battleData.IdleActionID))
			{
				PlayAction(battleData.IdleActionID);
			}
		}
	}
}
