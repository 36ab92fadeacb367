/*
 * Manages the fixed row of treasure-box slots under Lineup for one page of drop items. Setup fills
 * the first slots with the page's items and blanks the rest. OpenIcon plays each slot's appear
 * animation in order, and StartRendition opens each slot in order, waiting for one to finish
 * before starting the next. The owner polls IsIconRenditionEnd and IsRenditionDone and forwards
 * taps through RequestForceQuitRendition and RequestSkip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIBtlResultTreasureBoxRoot : GriffonBehaviour
{
	[SerializeField]
	private UILineUp Lineup = null;

	/// <summary>
	/// Collected once in Awake from Lineup's children; their order sets the reveal order.
	/// </summary>
	private UIBtlResultTreasureBoxItem[] treasureItems;
	public bool IsRenditionDone = false;
	private int validItemCount;
	private bool isRequestForceQuitRendition = false;
	/// <summary>
	/// Once set, every slot rendition started afterwards gets a skip request; nothing in this class
	/// clears it.
	/// </summary>
	private bool isRequestSkip = false;

	public enum StartupItemType
	{
		None,
		TreasureItem,
		TreasureBoxOpen,
		TreasureBoxClosed
	}

	private void Awake()
	{
		treasureItems = Lineup.gameObject.GetComponentsInChildren<UIBtlResultTreasureBoxItem>();
	}

	/// <summary>
	/// All slots are cleared first. With 3 items and 10 slots, slots 0 to 2 get items in the
	/// requested startup state, and slots 3 to 9 get null, which later hides them. Items beyond the
	/// slot count are not shown.
	/// </summary>
	public void Setup(List<Griffon.Models.ResultBaseModel.ResultItem> treasureList, StartupItemType startupItemType)
	{
		foreach (var icon in treasureItems)
		{
			icon.ClearItem();
		}

		validItemCount = (treasureList != null) ? treasureList.Count : 0;

		int i = 0;
		foreach (var icon in treasureItems)
		{
			icon.gameObject.SetActive(true);
			if (i < validItemCount)
			{
				icon.Setup(treasureList[i]);

				switch (startupItemType)
				{
				case StartupItemType.TreasureItem:
					icon.ShowItemIcon();
					break;

				case StartupItemType.TreasureBoxOpen:
					icon.ShowTreasureBox(false);
					break;

				case StartupItemType.TreasureBoxClosed:
					icon.ShowTreasureBox(true);
					break;

				default:
					// do nothing.
					break;
				}
			}
			else
			{
				icon.Setup(null);
			}
			++i;
		}

		isRequestForceQuitRendition = false;
	}

	/// <summary>
	/// Hides every slot so that nothing shows until the appear animation reactivates them.
	/// </summary>
	public void Open()
	{
		foreach (var icon in treasureItems)
		{
			icon.gameObject.SetActive(false);
		}
	}

	public void Close()
	{
		foreach (var icon in treasureItems)
		{
			icon.Close();
		}
	}

	public bool IsIconRenditionEnd { get; private set; }

	public void OpenIcon()
	{
		IsIconRenditionEnd = false;
		StartCoroutine(OpenIconRendition());
	}

	/// <summary>
	/// Runs each slot's appear coroutine to completion before starting the next, then sets
	/// IsIconRenditionEnd.
	/// </summary>
	private IEnumerator OpenIconRendition()
	{
		int iconMax = treasureItems.Length;
		for (int i = 0; i < iconMax; ++i)
		{
			UIBtlResultTreasureBoxItem icon = treasureItems[i];

			yield return StartCoroutine(icon.PlayAndWaitOpenAnim());
		}

		IsIconRenditionEnd = true;
		yield break;
	}

	public void StartRendition()
	{
		StartCoroutine(UIRendition());
	}

	private IEnumerator UIRendition()
	{
		IsRenditionDone = false;

		int index = 0;
		while (index < treasureItems.Length)
		{
			if (isRequestSkip)
			{
				treasureItems[index].RequestSkip();
			}
			treasureItems[index].StartRendition();

			while (treasureItems[index].IsRenditionDone == false)
			{
				yield return null;
			}
			++index;
		}

		IsRenditionDone = true;

		yield break;
	}

	/// <summary>
	/// For five or fewer items, re-lays the row and offsets it from this object's position by half
	/// its scaled width and height.
	/// </summary>
	private void TreasureReposition()
	{
		if (validItemCount <= 5)
		{
			Lineup.Reposition();

			Vector3 scale = Lineup.transform.localScale;
			Vector3 pos = transform.localPosition;
			pos.x -= Lineup.Width * (scale.x * 0.5f);
			pos.y -= Lineup.Height * (scale.y * 0.5f);

			Lineup.transform.localPosition = pos;
		}
	}

	/// <summary>
	/// The guard makes the owner's per-frame calls during a tap reach the slots only once;
	/// ResetForceQuitRendition and Setup clear the guard.
	/// </summary>
	public void RequestForceQuitRendition()
	{
		if (isRequestForceQuitRendition)
		{
			return;
		}
		isRequestForceQuitRendition = true;

		foreach (var item in treasureItems)
		{
			item.RequestForceQuitRendition();
		}
	}

	public void ResetForceQuitRendition()
	{
		if (!isRequestForceQuitRendition)
		{
			return;
		}
		isRequestForceQuitRendition = false;

		foreach (var item in treasureItems)
		{
			item.ResetForceQuitRendition();
		}
	}

	public void UnlockItemDetail()
	{
		SetItemDetailLock(false);
	}

	public void LockItemDetail()
	{
		SetItemDetailLock(true);
	}

	private void SetItemDetailLock(bool is_lock)
	{
		foreach (var item in treasureItems)
		{
			item.LockItemDetail(is_lock);
		}
	}

	public void RequestSkip()
	{
		isRequestSkip = true;
	}
}
