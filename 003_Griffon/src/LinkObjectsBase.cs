using UnityEngine;
using Griffon;

// 指定オブジェクトのアクティブを切り替える

public class LinkObjectsBase : GriffonBehaviour {
	/// <summary>
	/// Sets each listed object, skipping nulls, to the requested state. It throws if the array
	/// itself is null.
	/// </summary>
	public GameObject[] m_inActiveObjects;	// 非アクティブにするオブジェクト
	public bool m_isReflectedChild;	// 子までアクティブの変更を反映するか
	
	protected void ChangeActive(bool active)
	{
		for (int i = 0; i < m_inActiveObjects.Length; i++)
		{
			GameObject obj = m_inActiveObjects[i];
			if (obj != null)
			{
				obj.SetActive(active);
				if (m_isReflectedChild) {
					// GetComponentsInChildren includes obj itself and, with includeInactive set,
					// inactive children as well, so every child is reached whatever the parent's
					// state.
					Transform[] children = obj.GetComponentsInChildren<Transform>(true);
					foreach (Transform child in children)
					{
						if (child.gameObject != null)
						{
							child.gameObject.SetActive(active);
						}
					}
				}
			}
		}
	}
}
