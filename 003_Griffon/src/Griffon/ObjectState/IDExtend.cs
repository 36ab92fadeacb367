/*
 * Carries one ID to a state; GetID returns it instead of the base default of zero.
 */
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class IDExtend : ObjectStateExtend
	{
		private uint m_skillID;

		public IDExtend(uint id)
		{
			m_skillID = id;
		}

		public override uint GetID()
		{
			return m_skillID;
		}
	}
}
