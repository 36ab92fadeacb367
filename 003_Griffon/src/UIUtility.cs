using UnityEngine;

/// <summary>
/// Helpers the UI code shares: making an instance of a prefab under a parent, switching objects on
/// and off (a missing object is skipped), and splitting a texture id into its file and index.
/// </summary>
public static class UIUtility
{
	/// <summary>An instance of the prefab, a child of parent.</summary>
	public static GameObject Instantiate(GameObject parent, GameObject prefab)
	{
		return NGUITools.AddChild(parent, prefab);
	}

	/// <summary>The component T of a new instance of the prefab under parent.</summary>
	public static T InstantiateGetComponent<T>(GameObject parent, GameObject prefab) where T : Component
	{
		GameObject instance = Instantiate(parent, prefab);
		return instance == null ? null : instance.GetComponent<T>();
	}

	/// <summary>The component T of an instance; null when there is no instance.</summary>
	public static T GetInstanceComponent<T>(GameObject instance) where T : Component
	{
		return instance == null ? null : instance.GetComponent<T>();
	}

	public static void SetActive(GameObject target, bool active)
	{
		if (target != null)
		{
			target.SetActive(active);
		}
	}

	public static void SetActiveRecursively(GameObject target, bool active)
	{
		if (target != null)
		{
			target.SetActiveRecursively(active);
		}
	}

	/// <summary>Textures are kept countPerFile to a file: id lies in file id / countPerFile at index id % countPerFile.</summary>
	public static void GetTextureParamFromID(int id, int countPerFile, out int fileIndex, out int index)
	{
		fileIndex = id / countPerFile;
		index = id % countPerFile;
	}

	public static void SetActiveObjects(GameObject[] targets, bool active)
	{
		if (targets == null)
		{
			return;
		}
		foreach (GameObject target in targets)
		{
			SetActive(target, active);
		}
	}

	public static void SetLabelText(UILabel label, string text)
	{
		if (label != null)
		{
			label.text = text;
		}
	}

	public static void SetSprite(UISprite sprite, string spriteName)
	{
		if (sprite != null)
		{
			sprite.spriteName = spriteName;
		}
	}

	/// <summary>Puts the target and everything under it on the layer.</summary>
	public static void SetLayer(GameObject target, int layer)
	{
		if (target == null)
		{
			return;
		}
		ExecuteActionRecursively(target.transform, (t) => { t.gameObject.layer = layer; });
	}

	/// <summary>Runs the action on root and on every transform under it.</summary>
	public static void ExecuteActionRecursively(this Transform root, System.Action<Transform> action)
	{
		if (root == null || action == null)
		{
			return;
		}
		action(root);
		for (int i = 0; i < root.childCount; i++)
		{
			ExecuteActionRecursively(root.GetChild(i), action);
		}
	}

	/// <summary>Turns the widgets under the target on or off; the objects stay as they are.</summary>
	public static void SwitchToEnableOfChildrenWidgets(GameObject target, bool enable)
	{
		if (target == null)
		{
			return;
		}
		foreach (UIWidget widget in target.GetComponentsInChildren<UIWidget>(true))
		{
			widget.enabled = enable;
		}
	}

	public static void DeleteObject(GameObject target)
	{
		if (target != null)
		{
			Object.Destroy(target);
		}
	}

	/// <summary>Scrolls a clipped panel back to its start.</summary>
	public static void ResetPanelPosition(UIPanel panel)
	{
		SetPanelPosition(panel, 0f, 0f);
	}

	/// <summary>
	/// Moves a clipped panel's contents to (x, y); the clip range moves the other way, so the
	/// visible frame stays where it is (as a scroll does).
	/// </summary>
	public static void SetPanelPosition(UIPanel panel, float x = 0f, float y = 0f)
	{
		if (panel == null)
		{
			return;
		}
		Transform t = panel.transform;
		Vector3 pos = t.localPosition;
		Vector4 clip = panel.clipRange;
		clip.x -= x - pos.x;
		clip.y -= y - pos.y;
		t.localPosition = new Vector3(x, y, pos.z);
		panel.clipRange = clip;
	}
}
