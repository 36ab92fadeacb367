using UnityEngine;

/// <summary>
/// Where sound effects are heard from (SoundManager plays them in mono): it follows the object
/// it is attached to (the player's character), and tells how loud an effect at a point is, by
/// its distance on the ground: full up to FullVolumeDistance, falling to nothing at
/// MaxDistance, beyond which it is not played.
/// </summary>
public class SE2DListener : MonoBehaviour
{
	private const float FullVolumeDistance = 5f;
	private const float MaxDistance = 30f;

	public GameObject AttachObject { get; set; }

	void LateUpdate()
	{
		if (AttachObject != null)
		{
			transform.position = AttachObject.transform.position;
		}
	}

	/// <summary>Lets go of the followed object and goes back to the manager's origin.</summary>
	public void ResetPosition()
	{
		AttachObject = null;
		transform.localPosition = Vector3.zero;
	}

	/// <summary>False when the point is too far to be heard; else distanceRate is its volume factor (0 to 1).</summary>
	public bool ValidPlay(Vector3 point, out float distanceRate)
	{
		Vector3 offset = point - transform.position;
		offset.y = 0f;
		float distance = offset.magnitude;
		if (distance >= MaxDistance)
		{
			distanceRate = 0f;
			return false;
		}
		distanceRate = distance <= FullVolumeDistance ? 1f : 1f - (distance - FullVolumeDistance) / (MaxDistance - FullVolumeDistance);
		return true;
	}
}
