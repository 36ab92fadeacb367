/*
 * Plays a list of action IDs one after another and ends the state once the last one stops. A null
 * or empty list ends the state on its first update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Griffon.ObjectState
{
	internal class DramaEmotion : ObjectStateBase
	{
		private List<uint> m_actionIdList;
		private int m_currentListIndex;

		public DramaEmotion()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.DRAMA_EMOTION; } }

		public override void Restart(ObjectStateExtend extend)
		{
			m_currentListIndex = 0;
			m_actionIdList = ((DramaEmotionExtend)extend).GetActionList();
			SetUpdateFunction(Init);
		}

		public override void onStateEnd()
		{
			requestEndState();
		}

		public void Init()
		{
			if (m_actionIdList == null || m_actionIdList.Count <= 0)
			{
				requestEndState();
				return;
			}

			PlayAction(m_actionIdList[m_currentListIndex]);
			SetUpdateFunction(SwitchAction);
		}

		/// <summary>
		/// Advancing requires the current action to exist in the action controller and to have
		/// stopped playing; if the controller does not know the ID, the index stays put. Example:
		/// with list [a, b], a plays first. When a stops, the index becomes 1 and b plays. When b
		/// stops, the index becomes 2, which equals Count, and the state ends.
		/// </summary>
		private void SwitchAction()
		{
			uint currentActionId = m_actionIdList[m_currentListIndex];

			if (battleData.ActionCtrl != null &&
			    battleData.ActionCtrl.GetActionOrDefault(currentActionId) != null &&
			    !IsPlayingAction(currentActionId))
			{
				++m_currentListIndex;
				if (m_actionIdList.Count <= m_currentListIndex)
				{
					requestEndState();
					return;
				}
				PlayAction(m_actionIdList[m_currentListIndex]);
			}
		}
	}
}
