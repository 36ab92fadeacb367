/*
 * Reuses Move's behaviour unchanged and reports FEAR as its state type.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
	public class Fear : Move
	{
		public Fear()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.FEAR; } }
	}
}
