/*
 * Supplies DramaEmotion's action list. It either wraps a single ID in a new list or keeps a
 * reference to the caller's own list, which DramaEmotion then reads directly.
 */
using System.Collections.Generic;

namespace Griffon.ObjectState
{
	public class DramaEmotionExtend : ObjectStateExtend
	{
		private List<uint> m_actionIdList;

		public DramaEmotionExtend(uint actionId)
		{
			m_actionIdList = new List<uint>();
			m_actionIdList.Add(actionId);
		}

		public DramaEmotionExtend(List<uint> actionIdList)
		{
			m_actionIdList = actionIdList;
		}

		public List<uint> GetActionList()
		{
			return m_actionIdList;
		}
	}
}
