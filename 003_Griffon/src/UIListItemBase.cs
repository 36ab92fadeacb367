/*
 * Base for list rows. Setup links the drag contents to the scrolling panel when they are present
 * and stores the row index in lineUpItem. OnSelectItem ignores its GameObject argument and raises
 * OnSelect with this row. The label, lock and hide helpers do nothing when their reference is
 * unassigned.
 */
using UnityEngine;

public class UIListItemBase : WindowBase
{
	[SerializeField]
	protected UILineUpItem lineUpItem;
	[SerializeField]
	protected UIDragPanelContents dragPanelContents;
	[SerializeField]
	protected GameButton selectButton;

	[SerializeField]
	private UILabel selectButtonLabel;

	public System.Action<UIListItemBase> OnSelect;

	protected virtual void OnDestroy()
	{
		// Dropping subscribers on destroy keeps the row from calling them afterwards.
		this.OnSelect = null;
	}

	public void SetSelectButtonLabel(string text)
	{
		if (this.selectButtonLabel != null)
		{
			this.selectButtonLabel.text = text;
		}
	}

	public void SetLock(bool is_lock)
	{
		if (this.selectButton == null)
		{
			return;
		}
		this.selectButton.SetButtonLock(is_lock);
	}

	public void ButtonHide(bool hide)
	{
		if (this.selectButton == null)
		{
			return;
		}
		this.selectButton.gameObject.SetActive(!hide);
	}

	public virtual void Setup(UIDraggablePanel drog_panel, int index)
	{
		if (this.dragPanelContents != null)
		{
			this.dragPanelContents.draggablePanel = drog_panel;
		}
		this.lineUpItem.m_listIndex = index;
	}

	public void SetHide(bool is_hide)
	{
		// Uses the row's own active state, so a row under an inactive parent is still updated and
		// stays as requested when the parent is reactivated.
		bool isHidden = !this.gameObject.activeSelf;
		// Returns early when the row is already in the requested state, so SetActive is not called
		// again.
		if (is_hide == isHidden)
		{
			return;
		}
		this.gameObject.SetActive(!is_hide);
	}

	private void OnSelectItem(GameObject gameobject)
	{
		if (this.OnSelect != null)
		{
			this.OnSelect(this);
		}
	}
}
