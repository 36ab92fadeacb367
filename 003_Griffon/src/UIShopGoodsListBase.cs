/*
 * Provides shared window behaviour for paged shop goods lists: a category filter picker, page
 * buttons, subscriptions to user and stack item changes, and filling a fixed set of row slots from
 * one page of goods. Open resets the page, hides the rows and deletes old pickers. Opened then
 * calls UpdateList, which calls Reset first so handlers are not attached twice. Subclasses supply
 * the goods through RequestUpdateGoods, which filter and page changes call, and they fill rows
 * with UpdateGoods.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Game.NewResources;
using Griffon;
using Griffon.Models;
using Griffon.Configs;
using Solleren.Griffon.Network;

public class UIShopGoodsListBase : WindowBase
{
	/// <summary>
	/// Filter choices, whose order matches the picker rows and the string ids from GetFilterText.
	/// SizeOfFilterState is the option count, not a choice.
	/// </summary>
	protected enum FilterState
	{
		All = 0,			//すべて
		Quest,
		Pvp,
		Skill,
		Pack,
		SizeOfFilterState,
	}

	[SerializeField]
	protected List<UIShopGoodsListItemBase> itemList;		// ショップアイテム一覧
	[SerializeField]
	protected UILineUp lineUp;
	[SerializeField]
	protected UIDraggablePanel dragPanel;
	[SerializeField]
	protected UILabel filterLabel;
	[SerializeField]
	protected ChangePageBtn pageBtn;

	protected UICommonSelectList filterSelectList;
	protected FilterState filterState;

	/// <summary>
	/// Z position used by both the filter picker and the subclass's count picker.
	/// </summary>
	[SerializeField]
	protected float countListPositionZ = -300f;

	[SerializeField]
	protected int pageItemMax = 10;
	/// <summary>
	/// Zero-based page index, reset on Open and set by OnPageChange.
	/// </summary>
	protected int page { get; set; }		// ページ位置

	//////////////////////////////////////////////////
	// Event Method
	//////////////////////////////////////////////////

	void Awake()
	{
		if (pageBtn != null)
		{
			pageBtn.OnPageChange += OnPageChange;
		}
	}

	void OnDestroy()
	{
		if (pageBtn != null)
		{
			pageBtn.OnPageChange -= OnPageChange;
		}

		// Detaches the model handlers so that model events no longer reach this destroyed window.
		Reset();
	}

	public override void Open()
	{
		page = 0;
		base.Open();

		foreach (var item in itemList)
		{
			item.gameObject.SetActive(false);
		}

		UIUtility.ResetPanelPosition(dragPanel.panel);

		filterLabel.text = GetFilterText(filterState);
		UpdateUserInfo(UserInfoModel.Get());
		UpdateStackItem(StackItemModel.Get());

		// Virtual, so subclasses also remove their own pickers here.
		DeleteList();
	}

	protected override void Opened()
	{
		base.Opened();
		UpdateList();
	}

	public override void Close()
	{
		Reset();
		base.Close();
		if (filterSelectList != null)
		{
			WindowBase.CloseWnd(filterSelectList);
		}
	}
	
	protected override void Closed()
	{
		DeleteList();
		base.Closed();
	}

	protected virtual void UpdateList()
	{
		//リクエストする前に古い情報を削除する
		Reset();
		//リクエストする前にイベント登録しておく
		UserInfoModel userModel = UserInfoModel.Get();
		userModel.OnChange += UpdateUserInfo;

		StackItemModel staModel = StackItemModel.Get();
		staModel.OnChange += UpdateStackItem;
	}

	protected virtual void Reset()
	{
		UserInfoModel userModel = UserInfoModel.Get();
		userModel.OnChange -= UpdateUserInfo;

		StackItemModel staModel = StackItemModel.Get();
		staModel.OnChange -= UpdateStackItem;
	}

	protected virtual void DeleteList()
	{
		if (filterSelectList != null)
		{
			filterSelectList.DeleteThisObject();
			filterSelectList = null;
		}
	}

	protected virtual void UpdateUserInfo(UserInfoModel user_info)
	{
	}

	protected virtual void UpdateStackItem(StackItemModel stack_model)
	{
	}

	protected virtual void RequestUpdateGoods()
	{
	}

	/// <summary>
	/// PageInfo picks the index range for the current page and sets the page buttons. Row slots are
	/// then filled in order from that range, and every unused slot is closed. A range of three
	/// goods with ten slots fills slots 0–2 and closes slots 3–9; goods past the last slot are
	/// skipped.
	/// </summary>
	protected void UpdateGoods<T>(IEnumerable<T> list, Action<UIShopGoodsListItemBase, T> itemSet) where T : ShopModelInfoBase
	{
		int listIndex = 0;

		//ページ送りの計算をしてページ送りの表示を設住する
		PageInfo pageInfo = new PageInfo();
		pageInfo.Update(list.Count(), page, pageItemMax);
		pageInfo.UpdatePageBtn(pageBtn);
		int itemListCount = itemList.Count();
		for (int i = pageInfo.DispStart; i < pageInfo.DispEnd; ++i)
		{
			if (itemListCount <= listIndex)
			{
				continue;
			}
			UIShopGoodsListItemBase itemBase = itemList[listIndex++];
			WindowBase.OpenWnd(itemBase);
			itemSet(itemBase, list.ElementAt(i));
		}
		for (; listIndex < itemListCount; ++listIndex)
		{
			WindowBase.CloseWnd(itemList[listIndex]);
		}
	}

	protected void LineupReposition()
	{
		lineUp.Reposition();
		UIUtility.ResetPanelPosition(dragPanel.panel);
	}

	void OnFilterSelect(GameObject gameobject)
	{
		if (filterSelectList == null)
		{
			WindowGenerator.WindowResourceAction(component =>
			{
				filterSelectList = component;
				filterSelectList.ActionOnOpened += OnFilterListOpened;
				filterSelectList.OnSelectListItem += OnFilterListSelectItem;
				filterSelectList.OnUpdateListItem += OnFilterListUpdateItem;
				filterSelectList.ItemResourceID = ResourceID.CommonSelectListButton;

				filterSelectList.SetPositionZ(countListPositionZ);
			},
			component =>
			{
				WindowBase.OpenWnd(component);
			}, filterSelectList, ResourceID.CommonSelectList, gameObject);
		}
		else
		{
			WindowBase.OpenWnd(filterSelectList);
		}
	}

	void OnFilterListOpened(WindowBase window)
	{
		UICommonSelectList _window = window as UICommonSelectList;
		if (_window == null)
		{
			return;
		}

		// One row for each of the five filters.
		_window.UpdateList((int)FilterState.SizeOfFilterState);
	}

	void OnFilterListSelectItem(UIListItemBase item)
	{
		UICommonSelectListButton _item = item as UICommonSelectListButton;
		if (_item == null)
		{
			return;
		}

		// Index holds the filter value stored in OnFilterListUpdateItem.
		filterState = (FilterState)_item.Index;
		filterLabel.text = _item.ButtonText;

		RequestUpdateGoods();
		UIUtility.ResetPanelPosition(dragPanel.panel);

		WindowBase.CloseWnd(filterSelectList);
	}

	void OnFilterListUpdateItem(UIListItemBase item, int index)
	{
		if (index < (int)FilterState.SizeOfFilterState)
		{
			UICommonSelectListButton _item = item as UICommonSelectListButton;
			if (_item != null)
			{
				FilterState filter_state = (FilterState)index;
				_item.ButtonText = GetFilterText(filter_state);
				_item.Index = index;
			}

			WindowBase.OpenWnd(item);
		}
		else
		{
			WindowBase.CloseWnd(item);
		}
	}

	string GetFilterText(FilterState state)
	{
		// Filter text ids start at 10000, so Pvp (2) reads string 10002.
		return StringTableHelper.GetStringData((uint)STRING_CATEGORY.SHOP, 10000 + (uint)state);
	}

	/// <summary>
	/// Null stock means no limit and passes. Stock of zero or less shows the message from string
	/// 1005 and returns false.
	/// </summary>
	protected bool RemainingNumberCheck(int? num)
	{
		if (num != null && num <= 0)
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData((uint)STRING_CATEGORY.SHOP, 1005), null); 
			return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the page chosen on the page buttons and has the subclass redraw the goods.
	/// </summary>
	public void OnPageChange(uint page_index)
	{
		page = (int)page_index;
		RequestUpdateGoods();
	}
}
