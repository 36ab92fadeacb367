/*
 * Pushes the object at a fixed speed along a given direction for a set time, then idles in an
 * empty step until it is ended.
 */
using Solleren.Griffon.Network;
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class Knockback : ObjectStateBase
	{
		private const float MOVE_SPEED = 10;

		private Vector3 m_velocity;
		private float m_moveTime;

		public Knockback()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.KNOCKBACK; } }

		public override void Restart(ObjectStateExtend extend)
		{
			// Example: direction (1,0,0) gives a velocity of (10,0,0). A move time of zero or less
			// still applies one frame of movement, because MoveTo moves before it checks the time.
			m_velocity = extend.GetDirection() * MOVE_SPEED;
			m_moveTime = extend.GetMoveTime();

			SetUpdateFunction(MoveTo);
		}

		public override void onStateEnd()
		{
			requestEndState();
		}

		public void MoveTo()
		{
			battleData.MoveCtrl.UpdateForceMove(m_velocity);

			m_moveTime -= Time.smoothDeltaTime;
			if (m_moveTime <= 0)
			{
				SetUpdateFunction(WaitEnd);
			}
		}

		public void WaitEnd()
		{
		}
	}
}
