/*
 * Carries the single action ID that Reaction plays.
 */
using GriffonData;

namespace Griffon.ObjectState
{
	public class ReactionExtend : ObjectStateExtend
	{
		private uint m_actionId = 0;

		public ReactionExtend(uint actionId)
		{
			m_actionId = actionId;
		}

		public uint GetReaction()
		{
			return m_actionId;
		}
	}
}
