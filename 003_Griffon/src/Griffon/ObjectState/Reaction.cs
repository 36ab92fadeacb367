/*
 * Plays one reaction action given by a ReactionExtend and ends itself on the first update where
 * that action is no longer playing.
 */
using Game;
using GriffonData;

namespace Griffon.ObjectState
{
	public class Reaction : ObjectStateBase
	{
		private uint m_actionID;

		public Reaction()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.REACTION; } }

		public override void Restart(ObjectStateExtend extend)
		{
			// Restart needs a ReactionExtend; any other parameter object makes this cast throw.
			m_actionID = ((ReactionExtend)extend).GetReaction();

			SetUpdateFunction(Init);
		}

		public override void onStateEnd()
		{
			requestEndState();
		}

		public void Init()
		{
			PlayAction(m_actionID);
			SetUpdateFunction(waitMotionEnd);
		}

		public void waitMotionEnd()
		{
			if (!IsPlayingAction())
			{
				requestEndState();
			}
		}
	}
}
