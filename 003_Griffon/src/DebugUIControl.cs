using UnityEngine;

/// <summary>
/// デバッグ用 UI のまとめ役: 画面を開くときに updateVisible を呼ぶと、デバッグビルドのときだけ表示する
/// </summary>
public class DebugUIControl : GriffonBehaviour
{
	public static void updateVisible(DebugUIControl control)
	{
		if (control == null)
		{
			return;
		}
		control.gameObject.SetActive(Debug.isDebugBuild);
	}
}
