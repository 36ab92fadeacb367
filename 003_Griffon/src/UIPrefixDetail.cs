/*
 * Window that shows one possessed item in detail and can hide its remove buttons. While enabled,
 * it redraws the item whenever the inventory model reports a removed prefix.
 */
using UnityEngine;

public class UIPrefixDetail : WindowBase
{
	/// <summary>
	/// リストのビュー
	/// </summary>
	[SerializeField]
	UILineUp lineUp;

	/// <summary>
	/// リスト全体を画面に収める
	/// </summary>
	[SerializeField]
	UIDraggablePanel dragPanel;
	
	[SerializeField]
	ItemBasic itemBasic;
	
	[SerializeField]
	private GameButton[] removeButtons;
		
	public override void Open()
	{
		base.Open();
	}
	
	public void SetItem(PossessionItemInfo item, bool disable_user_setting)
	{
		for(int i = 0,max = this.removeButtons.Length;i < max;i++)
		{
			// Remove buttons are shown only when user setting is allowed for this item.
			this.removeButtons[i].gameObject.SetActive(!disable_user_setting);
		}
		this.itemBasic.DisableUserSetting = disable_user_setting;
		
		this.itemBasic.SetItem(item);
		lineUp.Reposition();
		
		UIUtility.ResetPanelPosition(dragPanel.panel);
	}

	void OnClose(GameObject gameObject)
	{
		Close();
	}

	void OnEnable()
	{
		var model = Griffon.Models.ItemInventoryModel.Get();
		// Paired with the removal in OnDisable, so only an enabled window receives remove-prefix
		// notifications.
		model.NotifyRemovePrefix += this.NotifyRemovePrefix;
	}
	protected override void OnDisable()
	{
		var model = Griffon.Models.ItemInventoryModel.Get();
		model.NotifyRemovePrefix -= this.NotifyRemovePrefix;
		base.OnDisable();
	}
	private void NotifyRemovePrefix(PossessionItemInfo item)
	{
		this.itemBasic.SetItem(item);
	}
}
