/*
 * Bundles the five blow-off parameters (direction, move time, speed, angle and rigid time) for a
 * state's Restart to read through the base class's virtual getters, which return zero when another
 * parameter object is passed instead.
 */
using UnityEngine;

namespace Griffon.ObjectState
{
	public class BlowOffExtend : ObjectStateExtend
	{
		private Vector3 m_direction;
		private float m_moveTime;
		private float m_moveSpeed;
		private float m_angle;
		private float m_rigidTime;

		public BlowOffExtend(Vector3 dir, float moveTime, float moveSpeed, float angle, float rigidTime)
		{
			m_direction = dir;
			m_moveTime = moveTime;
			m_moveSpeed = moveSpeed;
			m_angle = angle;
			m_rigidTime = rigidTime;
		}

		public override Vector3 GetDirection()
		{
			return m_direction;
		}

		public override float GetMoveTime()
		{
			return m_moveTime;
		}

		/* BlowOff関連 */
		public override float GetMoveSpeed()
		{
			return m_moveSpeed;
		}

		public override float GetAngle()
		{
			return m_angle;
		}

		public override float GetRigidTime()
		{
			return m_rigidTime;
		}
	}
}
