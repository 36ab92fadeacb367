using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays its active children out in lines, in the order of their UILineUpItem's list index (the
/// child order for the others): left to right, m_maxPerLine to a line (0: one line), lines going
/// down, each item taking its own width and height plus the spacing.
/// </summary>
public class UILineUp : MonoBehaviour
{
	public int m_maxPerLine;
	public float m_itemSpaceX;
	public float m_itemSpaceY;

	/// <summary>The size of the laid-out block.</summary>
	public float Width { get; private set; }
	public float Height { get; private set; }

	public void Reposition()
	{
		List<Transform> items = new List<Transform>();
		foreach (Transform child in transform)
		{
			if (child.gameObject.activeSelf)
			{
				items.Add(child);
			}
		}
		List<Transform> ordered = new List<Transform>(items);
		ordered.Sort((a, b) =>
		{
			int order = ListIndex(a).CompareTo(ListIndex(b));
			return order != 0 ? order : items.IndexOf(a).CompareTo(items.IndexOf(b));
		});

		float x = 0f, y = 0f, lineHeight = 0f;
		Width = 0f;
		Height = 0f;
		int inLine = 0;
		foreach (Transform item in ordered)
		{
			if (m_maxPerLine > 0 && inLine == m_maxPerLine)
			{
				y -= lineHeight + m_itemSpaceY;
				x = 0f;
				lineHeight = 0f;
				inLine = 0;
			}
			UILineUpItem lineUpItem = item.GetComponent<UILineUpItem>();
			float width = lineUpItem != null ? lineUpItem.m_width : 0f;
			float height = lineUpItem != null ? lineUpItem.m_height : 0f;
			item.localPosition = new Vector3(x, y, item.localPosition.z);
			Width = Mathf.Max(Width, x + width);
			Height = Mathf.Max(Height, -y + height);
			x += width + m_itemSpaceX;
			lineHeight = Mathf.Max(lineHeight, height);
			inLine++;
		}
	}

	/// <summary>Moves the laid-out block so that its middle stands at center.</summary>
	public void Centering(Vector3 center)
	{
		Vector3 shift = new Vector3(center.x - Width / 2f, center.y + Height / 2f, 0f);
		foreach (Transform child in transform)
		{
			if (child.gameObject.activeSelf)
			{
				child.localPosition += shift;
			}
		}
	}

	static int ListIndex(Transform item)
	{
		UILineUpItem lineUpItem = item.GetComponent<UILineUpItem>();
		return lineUpItem != null ? lineUpItem.m_listIndex : 0;
	}
}
