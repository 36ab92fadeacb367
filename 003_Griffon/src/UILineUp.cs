using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 子の UILineUpItem を m_listIndex の順に並べる。1 行に m_maxPerLine 個 (0 なら全部を 1 行) を左から
/// 右へ置き、行は下へ進む。項目の幅・高さに m_itemSpaceX / m_itemSpaceY の間隔を足して詰める
/// </summary>
[AddComponentMenu( "Griffon/UI/Other/LineUp" )]
public class UILineUp : GriffonBehaviour
{
	public int		m_maxPerLine	= 0;
	public int		m_itemSpaceX	= 0;
	public int		m_itemSpaceY	= 0;
	/// <summary>
	/// この値と m_targetIndex が同じ項目だけを並べる
	/// </summary>
	public int		m_itemTargetIndex = 0;

	/// <summary>
	/// 最後に並べた範囲の幅と高さ
	/// </summary>
	public int Width { get; private set; }
	public int Height { get; private set; }

	private bool m_requestReposition = false;
	private Action<UILineUp> m_onRepositionEnd;

	/// <summary>
	/// 並べる対象の項目 (既定は直下の子の UILineUpItem)
	/// </summary>
	protected virtual UILineUpItem[] GetFindLineUpItem()
	{
		List<UILineUpItem> items = new List<UILineUpItem>();
		for (int i = 0; i < transform.childCount; i++)
		{
			UILineUpItem item = transform.GetChild(i).GetComponent<UILineUpItem>();
			if (item != null)
			{
				items.Add(item);
			}
		}
		return items.ToArray();
	}

	public void Reposition()
	{
		Layout(false);
	}

	/// <summary>
	/// m_listIndex の大きい順に並べる
	/// </summary>
	public void RepositionReverse()
	{
		Layout(true);
	}

	/// <summary>
	/// 次の LateUpdate で並べ直し、終わったら on_end を呼ぶ
	/// </summary>
	public void RequestReposition(Action<UILineUp> on_end = null)
	{
		m_requestReposition = true;
		if (on_end != null)
		{
			m_onRepositionEnd = on_end;
		}
	}

	/// <summary>
	/// 並べた範囲の中心が center に来るように自分を動かす
	/// </summary>
	public void Centering(Vector3 center)
	{
		transform.localPosition = new Vector3(center.x - Width * 0.5f, center.y + Height * 0.5f, center.z);
	}

	private void LateUpdate()
	{
		if (!m_requestReposition)
		{
			return;
		}
		m_requestReposition = false;
		Reposition();
		Action<UILineUp> on_end = m_onRepositionEnd;
		m_onRepositionEnd = null;
		if (on_end != null)
		{
			on_end(this);
		}
	}

	private void Layout(bool reverse)
	{
		List<UILineUpItem> items = new List<UILineUpItem>();
		foreach (UILineUpItem item in GetFindLineUpItem())
		{
			if (item != null && item.gameObject.activeSelf && item.m_targetIndex == m_itemTargetIndex)
			{
				items.Add(item);
			}
		}
		// 同じ番号どうしは元の順を保つ
		List<UILineUpItem> sorted = new List<UILineUpItem>(items);
		sorted.Sort((a, b) => {
			int c = reverse ? b.m_listIndex.CompareTo(a.m_listIndex) : a.m_listIndex.CompareTo(b.m_listIndex);
			return c != 0 ? c : items.IndexOf(a).CompareTo(items.IndexOf(b));
		});

		int x = 0, y = 0, line_height = 0, width = 0;
		int count = 0;
		foreach (UILineUpItem item in sorted)
		{
			if (m_maxPerLine > 0 && count == m_maxPerLine)
			{
				y -= line_height + m_itemSpaceY;
				x = 0;
				line_height = 0;
				count = 0;
			}
			Vector3 pos = new Vector3(x, y, item.transform.localPosition.z);
			if (item.m_isBasePointCenter)
			{
				pos.x += item.m_width * 0.5f;
				pos.y -= item.m_height * 0.5f;
			}
			item.transform.localPosition = pos;
			x += item.m_width;
			width = Mathf.Max(width, x);
			x += m_itemSpaceX;
			line_height = Mathf.Max(line_height, item.m_height);
			count++;
		}
		Width = width;
		Height = sorted.Count > 0 ? line_height - y : 0;
	}
}
