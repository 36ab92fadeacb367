/*
 * Makes this object copy the per-frame movement and rotation of a target. Each Update compares the
 * target's local position and Euler angles with the values stored last frame and adds the
 * difference to this transform. When the target is first set or swapped, the stored values are
 * only refreshed, so the follower does not jump by the distance between targets.
 */
using UnityEngine;

public class FollowMove : GriffonBehaviour 
{
	[SerializeField]
	private	GameObject m_target = null;		// 追跡対象
	[SerializeField]
	private	bool m_followMove = false;		// 移動に追跡するかどうか
	[SerializeField]
	private	bool m_followRotation = false;	// 回転に追跡するかどうか

	/// <summary>
	/// The target last sampled; it differs from m_target after the target is swapped.
	/// </summary>
	private	GameObject m_follow = null;

	private	Vector3 m_prevPos = Vector3.zero;
	private	Vector3 m_prevAngle = Vector3.zero;

	// Use this for initialization
	void Start () 
	{
		// 念のため
		m_follow = m_target;
		UpdateParams(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( m_target == null ||
			(m_followMove == false && m_followRotation == false) )
		{
			return;
		}

		if( m_follow == null ||
			m_target != m_follow )
		{
			m_follow = m_target;
			UpdateParams(false);
		}
		else
		{
			UpdateParams(true);
		}
	}

	private	void UpdateParams(bool isFollow)
	{
		if( isFollow )
		{
			if( m_followMove )
			{
				// Example: the target's local x going from 1 to 3 between frames moves this
				// object's local x by +2, wherever it currently is.
				float offsetX = m_follow.transform.localPosition.x - m_prevPos.x;
				float offsetY = m_follow.transform.localPosition.y - m_prevPos.y;
				float offsetZ = m_follow.transform.localPosition.z - m_prevPos.z;

				// 移動量あり
				if( offsetX != 0.0f || offsetY != 0.0f || offsetZ != 0.0f )
				{
					this.transform.localPosition += new Vector3(offsetX, offsetY, offsetZ);
				}
			}

			if( m_followRotation )
			{
				// Euler deltas can cross the 0/360 seam, e.g. 359 to 1 gives -358, but adding -358
				// turns the follower by the same amount as +2.
				float offsetX = m_follow.transform.eulerAngles.x - m_prevAngle.x;
				float offsetY = m_follow.transform.eulerAngles.y - m_prevAngle.y;
				float offsetZ = m_follow.transform.eulerAngles.z - m_prevAngle.z;

				// 回転値変更あり
				if( offsetX != 0.0f || offsetY != 0.0f || offsetZ != 0.0f )
				{
					float x = transform.eulerAngles.x + offsetX;
					float y = transform.eulerAngles.y + offsetY;
					float z = transform.eulerAngles.z + offsetZ;
					transform.eulerAngles = new Vector3(x, y, z);
				}
			}
		}

		// Sampled on every call, including the non-following ones, so the next frame's offset is
		// measured from here.
		m_prevPos = m_follow.transform.localPosition;
		m_prevAngle = m_follow.transform.eulerAngles;
	}
}
