/*
 * Each frame, builds a world-space rectangle centred on this object from clampScale and the
 * transform's scale, and passes it to the child clampers gathered at Start.
 */
using UnityEngine;

public class UIPositionClampParent : GriffonBehaviour
{
	[SerializeField]
	private UIPositionClampChild[] childList;

	/// <summary>
	/// With both values zero, clamped axes collapse onto this object's X and Y.
	/// </summary>
	[SerializeField]
	private Vector2 clampScale = Vector2.zero;

	private void Start()
	{
		FindChildFromGameObject();
	}

	private void Update()
	{
		UpdateChildPosition();
	}

	private void UpdateChildPosition()
	{
		if (childList == null)
		{
			return;
		}
		Matrix4x4 localToWorldMatrix = base.gameObject.transform.localToWorldMatrix;
		Vector3 position = base.gameObject.transform.position;
		// Uses the transform's X and Y diagonal as scale. For example, clampScale.x 200, m00 0.5
		// and position.x 10 give halfWidth 50 and clamp_w (-40, 60).
		float halfWidth = clampScale.x * localToWorldMatrix.m00 / 2f;
		float halfHeight = clampScale.y * localToWorldMatrix.m11 / 2f;
		Vector2 clamp_w = new Vector2(position.x - halfWidth, position.x + halfWidth);
		Vector2 clamp_h = new Vector2(position.y - halfHeight, position.y + halfHeight);
		UIPositionClampChild[] children = childList;
		foreach (UIPositionClampChild child in children)
		{
			// Skips a null or inactive child, so the children after it are still clamped that
			// frame.
			if (child == null || !child.gameObject.IsActiveInHierarchy())
			{
				continue;
			}
			child.OnUpdateClampParent(clamp_w, clamp_h);
		}
	}

	public void FindChildFromGameObject()
	{
		childList = base.gameObject.GetComponentsInChildren<UIPositionClampChild>();
	}

	private void OnDrawGizmos()
	{
		if (base.gameObject.IsActiveInHierarchy())
		{
			Gizmos.color = Color.red;
			Gizmos.matrix = transform.localToWorldMatrix;
			Gizmos.DrawWireCube(base.gameObject.transform.position, new Vector3(clampScale.x, clampScale.y, 0f));
		}
	}
}
