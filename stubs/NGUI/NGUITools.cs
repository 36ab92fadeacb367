// Stand-in for NGUI's NGUITools and NGUIMath helpers (the UI widget kit, 2.x API): adding child
// objects, colliders sized to their widgets, finding the camera that draws a layer, an in-memory
// clipboard, and the bounds of a hierarchy's widgets, computed for real. Not NGUI's code.
using UnityEngine;

public static class NGUITools
{
	public static string clipboard { get; set; } = "";

	/// <summary>A copy of the prefab under the parent, at the parent's origin and on its layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		if (parent != null)
		{
			Transform t = go.transform;
			t.SetParent(parent.transform, false);
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>A box collider (added if missing) sized to the widgets under the object.</summary>
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
		return box;
	}

	/// <summary>The first camera whose culling mask holds the layer.</summary>
	public static Camera FindCameraForLayer(int layer)
	{
		foreach (Camera cam in Camera.allCameras)
			if ((cam.cullingMask & (1 << layer)) != 0) return cam;
		return null;
	}

	/// <summary>Back to no rotation and unit scale; the position stays.</summary>
	public static void ResetTransform(GameObject go)
	{
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
	}
}

public static class NGUIMath
{
	/// <summary>Direct3D's half-pixel offset; this player is not Direct3D, so the position is kept.</summary>
	public static Vector3 ApplyHalfPixelOffset(Vector3 pos, Vector3 scale) { return pos; }

	/// <summary>The box around the active widgets under root, in root's space (each widget spanning
	/// its relative size around its pivot, scaled by its transform).</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root)
	{
		bool any = false;
		var bounds = new Bounds(Vector3.zero, Vector3.zero);
		foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>())
		{
			if (!w.enabled) continue;
			Vector2 size = w.relativeSize;
			int p = (int)w.pivot;
			float px = (p % 3) * 0.5f, py = (p / 3) * 0.5f;
			var min = new Vector3(-px * size.x, (py - 1f) * size.y, 0f);
			var max = new Vector3((1f - px) * size.x, py * size.y, 0f);
			foreach (Vector3 corner in new[] { min, max, new Vector3(min.x, max.y, 0f), new Vector3(max.x, min.y, 0f) })
			{
				Vector3 v = root.InverseTransformPoint(w.cachedTransform.TransformPoint(corner));
				if (!any) { bounds = new Bounds(v, Vector3.zero); any = true; }
				else bounds.Encapsulate(v);
			}
		}
		return bounds;
	}
}
