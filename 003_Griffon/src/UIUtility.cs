using System;
using UnityEngine;

/// <summary>
/// 画面 (NGUI) 操作の共通処理。対象が null のときは何もしない
/// </summary>
public static class UIUtility
{
	public static void SetActive(GameObject obj, bool active)
	{
		if (obj != null)
		{
			obj.SetActive(active);
		}
	}

	public static void SetActiveObjects(GameObject[] objs, bool active)
	{
		if (objs == null)
		{
			return;
		}
		foreach (GameObject obj in objs)
		{
			SetActive(obj, active);
		}
	}

	/// <summary>
	/// 自分と子孫すべての表示を切り替える
	/// </summary>
	public static void SetActiveRecursively(GameObject obj, bool active)
	{
		if (obj == null)
		{
			return;
		}
		ExecuteActionRecursively(obj.transform, (t) => { t.gameObject.SetActive(active); });
	}

	public static void SetLabelText(UILabel label, string text)
	{
		if (label != null)
		{
			label.text = text;
		}
	}

	public static void SetSprite(UISprite sprite, string sprite_name)
	{
		if (sprite != null)
		{
			sprite.spriteName = sprite_name;
		}
	}

	/// <summary>
	/// 自分と子孫すべてのレイヤーを設定する
	/// </summary>
	public static void SetLayer(GameObject obj, int layer)
	{
		if (obj == null)
		{
			return;
		}
		ExecuteActionRecursively(obj.transform, (t) => { t.gameObject.layer = layer; });
	}

	/// <summary>
	/// 自分と子孫すべての Transform に action を実行する
	/// </summary>
	public static void ExecuteActionRecursively(Transform root, Action<Transform> action)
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

	/// <summary>
	/// 子孫のウィジェットの有効・無効を切り替える (オブジェクトの表示状態はそのまま)
	/// </summary>
	public static void SwitchToEnableOfChildrenWidgets(GameObject obj, bool enable)
	{
		if (obj == null)
		{
			return;
		}
		foreach (UIWidget widget in obj.GetComponentsInChildren<UIWidget>(true))
		{
			widget.enabled = enable;
		}
	}

	/// <summary>
	/// prefab を parent の子として生成する (原点、等倍、parent のレイヤー)
	/// </summary>
	public static GameObject Instantiate(GameObject parent, GameObject prefab)
	{
		if (prefab == null)
		{
			return null;
		}
		GameObject obj = NGUITools.AddChild(parent, prefab);
		if (parent != null)
		{
			SetLayer(obj, parent.layer);
		}
		return obj;
	}

	public static T InstantiateGetComponent<T>(GameObject parent, GameObject prefab) where T : Component
	{
		return GetInstanceComponent<T>(Instantiate(parent, prefab));
	}

	public static T GetInstanceComponent<T>(GameObject instance) where T : Component
	{
		return instance != null ? instance.GetComponent<T>() : null;
	}

	public static void DeleteObject(GameObject obj)
	{
		if (obj != null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}

	/// <summary>
	/// スクロールパネルの表示位置を先頭に戻す
	/// </summary>
	public static void ResetPanelPosition(UIPanel panel)
	{
		SetPanelPosition(panel, 0f, 0f);
	}

	/// <summary>
	/// パネルの中身を (x, y) に移す。クリップ範囲は逆向きにずらし、見える枠はその場に残す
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

	/// <summary>
	/// 通し番号 id を、1 ファイル num_per_file 枚のテクスチャのファイル番号とファイル内番号に分ける
	/// </summary>
	public static void GetTextureParamFromID(int id, int num_per_file, out int file_index, out int index)
	{
		file_index = id / num_per_file;
		index = id % num_per_file;
	}
}
