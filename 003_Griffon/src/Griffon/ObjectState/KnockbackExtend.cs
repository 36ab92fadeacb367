/*
 * Carries a knockback direction and move time, which Knockback.Restart reads through the base
 * getters.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
	public class KnockbackExtend : ObjectStateExtend
	{
		private Vector3 m_direction;
		private float m_moveTime;

		public KnockbackExtend(Vector3 dir, float moveTime)
		{
			m_direction = dir;
			m_moveTime = moveTime;
		}

		public override Vector3 GetDirection()
		{
			return m_direction;
		}

		public override float GetMoveTime()
		{
			return m_moveTime;
		}
	}
}
