using UnityEngine;

/// <summary>
/// Keeps this object at a point of a sprite that is sized by its scale (as UIFeedItem's button
/// sprite is): relativePosition runs from -0.5 to 0.5 across the sprite, and pixelOffset is added
/// after. UpdatePosition is called when the sprite's size changes.
/// </summary>
public class SpriteAnchor : GriffonBehaviour
{
	[SerializeField]
	private Transform target;

	[SerializeField]
	private Vector2 relativePosition;

	[SerializeField]
	private Vector2 pixelOffset;

	public void UpdatePosition()
	{
		if (target == null)
		{
			return;
		}
		transform.position = target.TransformPoint(new Vector3(relativePosition.x, relativePosition.y, 0f));
		transform.localPosition += new Vector3(pixelOffset.x, pixelOffset.y, 0f);
	}
}
