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
}
