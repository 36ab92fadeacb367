/*
 * Carries death parameters in one of two forms: a position with an effect ID, or only the
 * initialize-dead flag. The flag-only constructor leaves the position at zero and the ID at 0, so
 * GetPosition and GetID return those defaults.
 */
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class DeadExtend : ObjectStateExtend
	{
		private Vector3 m_position;
		private uint m_effectID;
		private bool isInitializeDead;

		public DeadExtend(ref Vector3 position, uint effectID)
		{
			m_position = position;
			m_effectID = effectID;

			isInitializeDead = false;
		}

		public DeadExtend(bool _initializeDead)
		{
			isInitializeDead = _initializeDead;
		}

		public override void GetPosition(out Vector3 position)
		{
			position = m_position;
		}

		public override uint GetID()
		{
			return m_effectID;
		}

		public bool IsInitializeDead()
		{
			return isInitializeDead;
		}
	}
}
