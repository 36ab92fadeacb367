using UnityEngine;

/// <summary>
/// スクロールパネル (親の UIDraggablePanel) を、自分の子のうち指定したものがクリップ範囲の中心に来るように動かす
/// </summary>
public class UIExCenterOnChild : MonoBehaviour
{
	private UIPanel FindPanel()
	{
		UIDraggablePanel draggable = GetComponentInParent<UIDraggablePanel>();
		return draggable != null ? draggable.panel : null;
	}

	/// <summary>
	/// 表示中の子のうちクリップ範囲の中心に一番近いもの (なければ null)
	/// </summary>
	public Transform GetClosestCenterChild()
	{
		UIPanel panel = FindPanel();
		if (panel == null)
		{
			return null;
		}
		Vector3 center = new Vector3(panel.clipRange.x, panel.clipRange.y, 0f);
		Transform closest = null;
		float min = float.MaxValue;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf)
			{
				continue;
			}
			Vector3 pos = panel.transform.InverseTransformPoint(child.position);
			pos.z = 0f;
			float distance = Vector3.Distance(pos, center);
			if (distance < min)
			{
				min = distance;
				closest = child;
			}
		}
		return closest;
	}

	/// <summary>
	/// target がクリップ範囲の中心に来るようにパネルを動かす
	/// </summary>
	public void CenterChild(Transform target)
	{
		UIPanel panel = FindPanel();
		if (panel == null || target == null)
		{
			return;
		}
		Vector3 pos = panel.transform.InverseTransformPoint(target.position);
		Vector3 panel_pos = panel.transform.localPosition;
		UIUtility.SetPanelPosition(panel, panel_pos.x - (pos.x - panel.clipRange.x), panel_pos.y - (pos.y - panel.clipRange.y));
	}

	/// <summary>
	/// 中心に一番近い子に合わせ直す
	/// </summary>
	public void Recenter()
	{
		CenterChild(GetClosestCenterChild());
	}
}
