using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Lays out the bounty item icons of the result loot window. Bounty items come without a chest,
/// so its one pass only makes the icons appear, one after another.
/// </summary>
public class UIBtlResultBountyItemRoot : GriffonBehaviour
{
	[SerializeField]
	private UILineUp Lineup = null;

	private UIBtlResultItem[] bountyItems;

	public bool IsIconRenditionEnd { get; private set; }

	private void Awake()
	{
		// The slots are fixed children of Lineup; bounty items beyond them are not shown.
		bountyItems = Lineup.gameObject.GetComponentsInChildren<UIBtlResultItem>();
	}

	public void Setup(List<Griffon.Models.ResultBaseModel.ResultItem> bountyList)
	{
		int count = (bountyList != null) ? bountyList.Count : 0;
		for (int i = 0; i < bountyItems.Length; ++i)
		{
			bountyItems[i].Setup(i < count ? bountyList[i] : null);
		}
	}

	public void Open()
	{
		foreach (var icon in bountyItems)
		{
			icon.gameObject.SetActive(false);
		}
	}

	public void Close()
	{
		foreach (var icon in bountyItems)
		{
			icon.Close();
		}
	}

	public void OpenIcon()
	{
		IsIconRenditionEnd = false;
		StartCoroutine(OpenIconRendition());
	}

	private IEnumerator OpenIconRendition()
	{
		foreach (var icon in bountyItems)
		{
			yield return StartCoroutine(icon.PlayAndWaitOpenAnim());
		}

		IsIconRenditionEnd = true;
	}

	public void RequestForceQuitRendition()
	{
		foreach (var icon in bountyItems)
		{
			icon.RequestForceQuitRendition();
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

	private void SetItemDetailLock(bool isLock)
	{
		foreach (var icon in bountyItems)
		{
			icon.LockItemDetail(isLock);
		}
	}
}
