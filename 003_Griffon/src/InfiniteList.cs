using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A virtualised scrolling list: it keeps every item's data, but only the items inside the view
/// get a row, made from itemPrefab and used again for other items as the view moves. Rows are
/// laid top-down from this object, each as high as its item's Height.
/// </summary>
public class InfiniteList : GriffonBehaviour
{
	[SerializeField]
	private GameObject itemPrefab;

	/// <summary>The height of the visible area.</summary>
	[SerializeField]
	private float viewHeight = 200f;

	private readonly List<InfiniteListItem.IInfiniteListItem> items = new List<InfiniteListItem.IInfiniteListItem>();
	private readonly List<GameObject> rows = new List<GameObject>();
	private Action<GameObject, InfiniteListItem.IInfiniteListItem> setupAction;
	private float scrollPosition;
	private bool isLayoutSuspended;

	/// <summary>setup_action fills a row with the item it shows.</summary>
	public void Setup(Action<GameObject, InfiniteListItem.IInfiniteListItem> setup_action)
	{
		setupAction = setup_action;
		Layout();
	}

	public void AddListItem(InfiniteListItem.IInfiniteListItem item)
	{
		item.ListItemID = items.Count;
		items.Add(item);
		Layout();
	}

	public void ClearItems()
	{
		items.Clear();
		scrollPosition = 0f;
		Layout();
	}

	/// <summary>Adds and clears lay nothing out until ResumeLayout.</summary>
	public void SuspendLayout()
	{
		isLayoutSuspended = true;
	}

	public void ResumeLayout()
	{
		isLayoutSuspended = false;
		Layout();
	}

	/// <summary>True when the view shows the last item's bottom (or everything fits).</summary>
	public bool IsAtTheEnd()
	{
		return scrollPosition >= GetMaxScrollPosition() - 0.5f;
	}

	public void ScrollToEnd()
	{
		scrollPosition = GetMaxScrollPosition();
		Layout();
	}

	private float GetMaxScrollPosition()
	{
		float content_height = 0f;
		foreach (InfiniteListItem.IInfiniteListItem item in items)
		{
			content_height += item.Height;
		}
		return Mathf.Max(0f, content_height - viewHeight);
	}

	/// <summary>Gives a row to each item inside the view and hides the rows left over.</summary>
	private void Layout()
	{
		if (isLayoutSuspended || setupAction == null)
		{
			return;
		}
		int used = 0;
		float top = 0f;
		foreach (InfiniteListItem.IInfiniteListItem item in items)
		{
			float bottom = top + item.Height;
			if (bottom > scrollPosition && top < scrollPosition + viewHeight)
			{
				if (used == rows.Count)
				{
					rows.Add(UIUtility.Instantiate(gameObject, itemPrefab));
				}
				GameObject row = rows[used++];
				row.SetActive(true);
				row.transform.localPosition = new Vector3(0f, scrollPosition - top, 0f);
				setupAction(row, item);
			}
			top = bottom;
		}
		for (int i = used; i < rows.Count; i++)
		{
			rows[i].SetActive(false);
		}
	}
}
