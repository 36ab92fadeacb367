/*
 * Acts as a placeholder that replaces itself with a prefab instance under the same parent. The
 * replacement happens either in Awake or on demand through the static Instantiate, which also
 * swaps the caller's reference to the new object.
 */
using UnityEngine;

public class InstantiateObject : GriffonBehaviour 
{
	[SerializeField]
	private	GameObject	_prefab = null;
	[SerializeField]
	private	bool	_isActive = true;
	[SerializeField]
	private	bool	_autoCreate = true;

	// Use this for initialization
	void Awake()
	{
		if( _autoCreate )
		{
			CreateInstance();
		}
	}

	private	GameObject CreateInstance()
	{
		if( _prefab == null )
		{
			return null;
		}

		Transform	parentTransform = gameObject.transform.parent;
		GameObject	parent = (parentTransform != null)?parentTransform.gameObject : null;

		GameObject	instance = UIUtility.Instantiate(parent, _prefab);

		// _isActive decides whether the new copy starts active or inactive across its whole
		// hierarchy.
		UIUtility.SetActiveRecursively(instance, _isActive);

		UIUtility.DeleteObject(gameObject);

		return instance;
	}

	// 生成
	public static void Instantiate(ref GameObject instance)
	{
		InstantiateObject comp = UIUtility.GetInstanceComponent<InstantiateObject>(instance);

		if( comp != null && comp._prefab != null )
		{
			GameObject inst = comp.CreateInstance();

			if( inst != null )
			{
				// The reference changes only when an instance was made; otherwise the caller keeps
				// the original object.
				instance = inst;  // 差し替え
			}
		}
	}
}
