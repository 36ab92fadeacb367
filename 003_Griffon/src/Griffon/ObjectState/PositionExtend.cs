/*
 * Carries one position, copied from the ref argument, and returns it through GetPosition.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
	public class PositionExtend : ObjectStateExtend
	{
		private Vector3 m_position;

		public PositionExtend(ref Vector3 position)
		{
			m_position = position;
		}

		public override void GetPosition(out Vector3 position)
		{
			position = m_position;
		}
	}
}
