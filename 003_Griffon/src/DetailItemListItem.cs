/*
 * Displays one owned item as a list row and decides which overlays to show through predicates that
 * the owning screen subscribes. SetItem or SetTempItem stores the item, fills the ItemBasic view
 * and calls UpateStatus. UpateStatus shows each overlay only when its predicate exists and returns
 * true, sets or hides the alert from OnItemAlertEnable, and lets OnSlotSettingEnable fill the
 * prefix slots. Dragging a row publishes its item in the static ItemInventoryModel.DragDropItem,
 * which is cleared again on press release or on a drop. Clicks are forwarded through OnItemClick
 * and OnItemDecision.
 */
using System;
using UnityEngine;
using Griffon.Models;

/// <summary>
/// 装備アイテムのアイテムリストのアイテム
/// </summary>
public class DetailItemListItem : UIListItemBase
{
	[SerializeField]
	private UISprite 		selectFilter;
	[SerializeField]
	private UISprite		selectFilterWhite;
	[SerializeField]
	private UISprite		selectIcon;
	[SerializeField]
	private UISprite		selectIconBase;
	[SerializeField]
	private UISelectFrameControl selectFrameCtrl;
	[SerializeField]
	private GameObject buildupBonusObject;
	[SerializeField]
	private ItemBasic itemBasic;
	[SerializeField]
	private string reOpenAnimName;

	[SerializeField]
	private UIDragPanelContents prefixDragPanel;
	[SerializeField]
	private UIDetailItemListPrefixSlot[] prefixSlotList;

	[SerializeField]
	private GameObject alertObject;
	[SerializeField]
	private UILabel	alertLabel;

	public event Action<PossessionItemInfo> OnItemDecision;

	/// <summary>
	/// For each overlay predicate, an unsubscribed event leaves the overlay hidden; with several
	/// subscribers, the value from the last one invoked decides, as for any multicast Func.
	/// </summary>
	public event Func<PossessionItemInfo, bool> IsEnableItemSelectFilter;
	public event Func<PossessionItemInfo, bool> IsEnableItemSelectFilterWhite;
	public event Func<PossessionItemInfo, bool> IsEnableItemSelectIcon;
	public event Func<PossessionItemInfo, bool> IsEnableItemSelectIconBase;
	public event Func<PossessionItemInfo, bool> IsEnableItemSelectFrame;
	public event Func<PossessionItemInfo, bool> IsEnableBuildupBonusObject;

	public event Func<PossessionItemInfo, string> OnItemAlertEnable;
	public event Action<PossessionItemInfo, UIDetailItemListPrefixSlot[]> OnSlotSettingEnable;

	public event Func<PossessionItemInfo, bool> IsEnableDragAction;
	public event Action<PossessionItemInfo> OnItemClick;
	public PossessionItemInfo itemInfo
	{
		get;
		private set;
	}

	//表示が進化の場合
	public bool EvolutionDisplayMode { get; set; }

	public bool DisableUserSetting { get; set; }

    /// <summary>
    /// Starts every overlay hidden, so a row shows nothing until UpateStatus runs its predicates.
    /// </summary>
    void Awake()
    {
		selectFilter.cachedGameObject.SetActive(false);
        selectFilterWhite.cachedGameObject.SetActive(false);
		selectIcon.cachedGameObject.SetActive(false);
		selectIconBase.cachedGameObject.SetActive(false);
		buildupBonusObject.SetActive(false);
		alertObject.SetActive(false);
    }

	public override void ReOpen()
	{
		if (null != m_animTarget && !string.IsNullOrEmpty(reOpenAnimName))
		{
			// 再出現のアニメを再生させる場合はする
			ActiveAnimation anim = ActiveAnimation.Play(m_animTarget, reOpenAnimName, AnimationOrTween.Direction.Forward);
			if (null != anim)
			{
				// 1度だけ再生しない
				anim.onFinished = null;
			}
		}
	}

	/// <summary>
	/// Also points prefixDragPanel at the list's drag panel, so drags started on the prefix area
	/// move the same list.
	/// </summary>
	public override void Setup(UIDraggablePanel drog_panel, int index)
	{
		base.Setup(drog_panel, index);

		if (prefixDragPanel != null) prefixDragPanel.draggablePanel = drog_panel;
	}

	//アイテム情報から設定
	public void SetItem(PossessionItemInfo item)
	{
		itemInfo = item;

		if(null != itemBasic)
		{
			itemBasic.DisableUserSetting = this.DisableUserSetting;
			itemBasic.EvolutionDisplayMode = this.EvolutionDisplayMode;
			itemBasic.SetItem(item);
		}

		UpateStatus();
	}

	//アイテムテーブル情報から設定
	public void SetTempItem(PossessionItemInfo item)
	{
		// Unlike SetItem, this ignores the row's own flags: it forces DisableUserSetting on and
		// evolution display off, and fills ItemBasic from item.ItemData through SetTableItemOnly.
		itemInfo = item;

		if (null != itemBasic)
		{
			itemBasic.DisableUserSetting = true;
			itemBasic.EvolutionDisplayMode = false;
			itemBasic.SetTableItemOnly(item.ItemData, true);
		}

		UpateStatus();
	}

	/// <summary>
	/// Only acts while the row is active in the hierarchy; a null item instead deactivates the row,
	/// so an unbound row hides itself.
	/// </summary>
	public void UpateStatus()
	{
		if (null != itemInfo)
		{
			if(GameObjectExtensions.IsActiveInHierarchy(this.gameObject))
			{
				//■簡易のは大抵サブから引ける
				SwitchActiveSprite(selectFilter, itemInfo, IsEnableItemSelectFilter);
				SwitchActiveSprite(selectFilterWhite, itemInfo, IsEnableItemSelectFilterWhite);
				SwitchActiveSprite(selectIcon, itemInfo, IsEnableItemSelectIcon);
				SwitchActiveSprite(selectIconBase, itemInfo, IsEnableItemSelectIconBase);
				UpdateSelectFrameActive();
				SwitchActiveObject(buildupBonusObject, itemInfo, IsEnableBuildupBonusObject);

				// The alert changes only when OnItemAlertEnable is subscribed: a non-empty message
				// shows alertObject with that text, and a null or empty one hides it.
				if(null != OnItemAlertEnable)
				{
					string msg = OnItemAlertEnable(itemInfo);
					
					if(!string.IsNullOrEmpty(msg))
					{
						SwitchActiveObject(alertObject, true);
						
						if(null != alertLabel)
						{
							alertLabel.text = msg;
						}
					}
					else
					{
						SwitchActiveObject(alertObject, false);
					}
				}

				if(null != OnSlotSettingEnable)
				{
					OnSlotSettingEnable(itemInfo, prefixSlotList);
				}
			}
		}
		else
		{
			if(GameObjectExtensions.IsActiveInHierarchy(this.gameObject))
			{
				this.gameObject.SetActive(false);
			}
		}
    }

	/// <summary>
	/// With no subscriber, the frame is hidden through Show(false).
	/// </summary>
	private void UpdateSelectFrameActive()
	{
		bool is_active = false;

		if (null != IsEnableItemSelectFrame)
		{
			is_active = IsEnableItemSelectFrame(itemInfo);
		}

		if(null != selectFrameCtrl)
		{
			selectFrameCtrl.Show(is_active);
		}
	}

    void SwitchActiveSprite(UISprite sprite, PossessionItemInfo item, Func<PossessionItemInfo, bool> func)
    {
		if (null == sprite)
		{
			return;
		}
		SwitchActiveObject(sprite.cachedGameObject, item, func);
    }

	void SwitchActiveObject(GameObject obj, PossessionItemInfo item, Func<PossessionItemInfo, bool> func)
	{
		bool is_active = false;
		if (null != func)
		{
			is_active = func(item);
		}

		SwitchActiveObject(obj, is_active);
	}

	/// <summary>
	/// SetActive runs only when the current hierarchy state differs from is_active, so repeated
	/// refreshes leave unchanged objects alone.
	/// </summary>
	void SwitchActiveObject(GameObject obj, bool is_active)
	{
		if (null != obj && GameObjectExtensions.IsActiveInHierarchy(obj) != is_active)
		{
			obj.SetActive(is_active);
		}
	}

	private void OnClick()
	{
		if(null != OnItemClick)
		{
			OnItemClick(itemInfo);
		}
	}

	/// <summary>
	/// Releasing the press clears the shared drag item, whichever row set it.
	/// </summary>
	private void OnPress(bool isPressed)
	{
		if (!isPressed)
		{
			ItemInventoryModel.DragDropItem = null;
		}
	}

	/// <summary>
	/// Starts a drag only when no drag is in progress, the row holds an item and
	/// IsEnableDragAction, if subscribed, allows it; later drag events while a drag is set only
	/// log.
	/// </summary>
	private void OnDrag(Vector2 delta)
	{
		if (null == ItemInventoryModel.DragDropItem)
		{
			if(null == itemInfo)
			{
				return;
			}

			if(null != IsEnableDragAction && !IsEnableDragAction(itemInfo))
			{
				return;
			}

			ItemInventoryModel.DragDropItem = itemInfo;

			Logger.Debug("ItemDrag Set : " + itemInfo.masterItemID.ToString());
		}
		else
		{
			Logger.Debug("ItemDrag");
		}
	}

	/// <summary>
	/// Any drop onto this row clears the shared drag item.
	/// </summary>
	private void OnDrop(GameObject go)
	{
		if (null != ItemInventoryModel.DragDropItem)
		{
			Logger.Debug("ItemDrop item : " + ItemInventoryModel.DragDropItem.masterItemID.ToString());

			ItemInventoryModel.DragDropItem = null;
		}
		else
		{
			Logger.Debug("ItemDrop item : none ");
		}
	}

	/// <summary>
	/// Raises OnItemDecision with the bound item, which may be null.
	/// </summary>
	private void Btn_Click(GameObject gameobject)
	{
		if (null != OnItemDecision)
		{
			OnItemDecision(itemInfo);
		}
	}

	private void Icon_Select(GameObject gameobject)
	{
		Logger.Debug("Item_Sele");
	}
}
