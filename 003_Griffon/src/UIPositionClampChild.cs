/*
 * Moves its object onto a linked object's position, then clamps X and Y into the bounds that its
 * UIPositionClampParent passes each frame.
 */
using UnityEngine;

public class UIPositionClampChild : GriffonBehaviour
{
	/// <summary>
	/// All acts on both axes, WidthOnly on X and HeightOnly on Y. Both linking and clamping use it.
	/// </summary>
	private enum TargetType
	{
		All,
		WidthOnly,
		HeightOnly
	}

	[SerializeField]
	private TargetType clampType;

	[SerializeField]
	private TargetType linkType;

	public GameObject LinkObject;

	public void OnUpdateClampParent(Vector2 clamp_w, Vector2 clamp_h)
	{
		Vector3 position = base.gameObject.transform.position;
		if (LinkObject != null)
		{
			Vector3 linkPosition = LinkObject.transform.position;
			if (linkType != TargetType.HeightOnly)
			{
				position.x = linkPosition.x;
			}
			if (linkType != TargetType.WidthOnly)
			{
				position.y = linkPosition.y;
			}
			// Z is always taken from the link, whatever linkType says.
			position.z = linkPosition.z;
		}
		if (clampType != TargetType.HeightOnly)
		{
			// For example, with clamp_w (-50, 50), an X of 80 becomes 50.
			position.x = Mathf.Clamp(position.x, clamp_w.x, clamp_w.y);
		}
		if (clampType != TargetType.WidthOnly)
		{
			position.y = Mathf.Clamp(position.y, clamp_h.x, clamp_h.y);
		}
		base.gameObject.transform.position = position;
	}
}
