using UnityEngine;
using System.Collections;

/// <summary>
/// One item slot of the battle result screen (base of UIBtlResultTreasureBoxItem): it holds the
/// result item it shows, shows or hides its item icon, opens and closes with the screen, and lets
/// its root stop its rendition early or lock its item detail.
/// </summary>
public class UIBtlResultItem : MonoBehaviour
{
	[SerializeField]
	private GameObject itemIconObject = null;

	protected UIPanel panel;
	protected Griffon.Models.ResultBaseModel.ResultItem resultItem;
	protected bool isRequestForceQuit = false;

	public bool IsItemDetailLocked { get; private set; }

	public virtual void Setup(Griffon.Models.ResultBaseModel.ResultItem item)
	{
		resultItem = item;
	}

	protected void SetIconActivate(bool isActive)
	{
		if (itemIconObject != null)
		{
			itemIconObject.SetActive(isActive);
		}
	}

	public virtual IEnumerator PlayAndWaitOpenAnim()
	{
		gameObject.SetActive(resultItem != null);
		yield return StartCoroutine(WaitOpenAnim());
	}

	/// <summary>Waits one frame for the slot to open; a force quit skips the wait.</summary>
	protected IEnumerator WaitOpenAnim()
	{
		if (!isRequestForceQuit)
		{
			yield return null;
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void RequestForceQuitRendition()
	{
		isRequestForceQuit = true;
	}

	public void ResetForceQuitRendition()
	{
		isRequestForceQuit = false;
	}

	public void LockItemDetail(bool isLock)
	{
		IsItemDetailLocked = isLock;
	}
}
