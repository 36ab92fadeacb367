/*
 * Plays action ID 0 on its first update. On the next update it ends itself, asks the state
 * controller for IDLE, and calls SetPopInvincible on the condition controller.
 */
using UnityEngine;
using GriffonData;
using Game.Manager;

namespace Griffon.ObjectState
{
	public class Resurrection : ObjectStateBase
	{
		private ACTION_ID m_ActionID;

		public Resurrection()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.RESURRECTION; } }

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
			// 蘇生アクションを再生する
			m_ActionID = (ACTION_ID)0;
			PlayAction(m_ActionID);
			SetUpdateFunction(waitMotionEnd);
		}

		public void waitMotionEnd()
		{
			// The state is marked done before IDLE is requested.
			requestEndState();
			ObjectStateController objectStateCtrl = battleData.StateCtrl;
			objectStateCtrl.RequestState(OBJECT_STATE.IDLE);
			battleData.ConditionCtrl.SetPopInvincible();
		}
	}

}
