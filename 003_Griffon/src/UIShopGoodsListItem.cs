/*
 * Renders one purchasable shop entry. SetItem copies the item master's name, description and
 * per-unit Cp and gold prices, and decides whether the entry is a set of several items. It then
 * shows how many of a single item the user already holds and the remaining stock. UpdatePrice
 * multiplies the unit prices by SelectCount, compares them with the user's balances, and switches
 * the labels, an over-cost sprite and an alert popup to match; SetSelectCount and Open both go
 * through it, so any count change refreshes the prices. Tapping the item opens either a list of
 * the set's contents or the detail of the single stacked item.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Network;

public class UIShopGoodsListItem : UIShopGoodsListItemBase
{
	/// <summary>
	/// 商品名
	/// </summary>
	[SerializeField]
	private UILabel nameLabel;

	/// <summary>
	/// 商品説明文
	/// </summary>
	[SerializeField]
	private UILabel descriptionLabel;

	/// <summary>
	/// 購入金額
	/// </summary>
	[SerializeField]
	private UILabel priceCpLabel;

	/// <summary>
	/// 購入金額
	/// </summary>
	[SerializeField]
	private UILabel priceGpLabel;

	/// <summary>
	/// 残り数
	/// </summary>
	[SerializeField]
	private UILabel remainingNumberLabel;

	/// <summary>
	/// 現在の所持数
	/// </summary>
	[SerializeField]
	private UILabel haveNumberLabel;
	
	/// <summary>
	/// HXイラスト関連
	/// </summary>
	[SerializeField]
	private UIStackItemIconRoot iconRoot;

	/// <summary>
	/// ヴァルカン不足表示
	/// </summary>
	[SerializeField]
	private UIAlertPopupControl costPopup;

	/// <summary>
	/// Cp不足
	/// </summary>
	[SerializeField]
	private UISprite costOverSprite;

	[SerializeField]
	private GameButton presentButton;

	[SerializeField]
	private UILabel countLabel;

	/// <summary>
	/// Per-unit Cp price copied from the item master; UpdatePrice multiplies it by SelectCount for
	/// display.
	/// </summary>
	[HideInInspector]
	public int NeedCp = 0;

	private int NeedGold = 0;

	private StackItem StackItem { get; set; }

	private ShopItemInfo ItemMaster { get; set; }

	private bool IsSetItem { get; set; }

	private void Awake()
	{
		// Starts at one, so the first price calculation shows the cost of a single unit.
		SelectCount = 1;
	}

	public override void Open()
	{
		// Reapplies the current count so the count label and prices reflect the user's balances at
		// the time of opening.
		SetSelectCount(SelectCount);
		base.Open();
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
	}

	public override void SetItem(ShopModelInfo info)
	{
		SetItemBase(info);

		ItemMaster = info.Master;
		UIUtility.SetLabelText(nameLabel, ItemMaster.name);
		UIUtility.SetLabelText(descriptionLabel, ItemMaster.description);
		NeedCp = ItemMaster.cp;
		NeedGold = ItemMaster.gold;

		StackItem = null;
		// More than one entry in the master's item list makes this a set. A set shows "-" as its
		// held count, and its detail opens the item list window.
		IsSetItem = 1 < ItemMaster.items.Count;

		UpdatePrice();

		if (IsSetItem)
		{
			UIUtility.SetLabelText(haveNumberLabel, "-");
		}
		else
		{
			StackItemModelInfo item = null;

			// Only items that map to a stacked item code can have a held count. Other items, and
			// codes with no model entry, show 0 and leave StackItem null, so tapping them does
			// nothing.
			if (ShopItemTableHelper.StackItemCode(ItemMaster.items[0]).HasValue)
			{
				item = StackItemModel.Get().GetInfo(ShopItemTableHelper.StackItemCode(ItemMaster.items[0]).Value);
			}

			if (item == null)
			{
				UIUtility.SetLabelText(haveNumberLabel, "0");
			}
			else
			{
				StackItem = item.Master;
				UIUtility.SetLabelText(haveNumberLabel, item.Count.ToString());
			}
		}

		iconRoot.SetItem(ItemMaster.Icon);

		// A null RemainingNumber leaves the stock label empty.
		if (info.RemainingNumber.HasValue)
		{
			UIUtility.SetLabelText(remainingNumberLabel, string.Format(StringTableHelper.GetStringData(62, 7), info.RemainingNumber.Value));
		}
		else
		{
			UIUtility.SetLabelText(remainingNumberLabel, string.Empty);
		}
	}

	private void UpdatePrice()
	{
		var userModel = UserInfoModel.Get();

		// For example, NeedCp 50 with SelectCount 3 gives 150; if the user holds 120 Cp, the
		// shortage format is used and isEnough becomes false.
		int totalCpCost = NeedCp * SelectCount;
		bool isEnough = true;

		if (userModel.Cp < totalCpCost)
		{
			isEnough = false;
			UIUtility.SetLabelText(priceCpLabel, string.Format(StringTableHelper.GetStringData(62, 16), totalCpCost));
		}
		else
		{
			// The popup is hidden here, but the later Show(!isEnough) shows it again if gold is
			// short, so the final state reflects both checks.
			costPopup.Show(false);
			UIUtility.SetLabelText(priceCpLabel, totalCpCost.ToString());
		}

		int totalGoldCost = NeedGold * SelectCount;

		if (userModel.Gold < totalGoldCost)
		{
			isEnough = false;
			UIUtility.SetLabelText(priceGpLabel, string.Format(StringTableHelper.GetStringData(62, 16), totalGoldCost));
		}
		else
		{
			UIUtility.SetLabelText(priceGpLabel, totalGoldCost.ToString());
		}
			
		costOverSprite.enabled = !isEnough;
		costPopup.Show(!isEnough);

		// The item and its present button are unlocked on every price update, whether or not the
		// user can afford the total.
		SetLock(false);
		presentButton.SetButtonLock(false);
	}

	public void SetSelectCount(int count)
	{
		SelectCount = count;
		UIUtility.SetLabelText(countLabel, string.Format(StringTableHelper.GetStringData(62, 6), count));
		UpdatePrice();
	}

	private void OnItemDetail(GameObject gameobject)
	{
		if (IsSetItem)
		{
			// Only set entries that have a stacked item code are listed; the others are left out
			// of the window.
			List<AcquisitionItemInfo> itemList = new List<AcquisitionItemInfo>();

			foreach (var item in ItemMaster.items)
			{
				if (ShopItemTableHelper.StackItemCode(item).HasValue)
				{
					AcquisitionStackItemInfo info = new AcquisitionStackItemInfo();
					info.SetItem(item.itemCode, item.count);
					itemList.Add(info);
				}
			}

			WindowManager.PerformedToCreateAndWindow<UIAcquisitionItemList>
			(
				wnd =>
				{
					wnd.RequestOpen(itemList, StringTableHelper.GetStringData(62, 41), ItemMaster.name, string.Empty);
				},
				Window.WindowIndex.AcquisitionItemList
			);
		}
		else if (StackItem != null)
		{
			WindowManager.PerformedToCreateAndWindow<UIItemDetail>
			(
				(window) => {window.Open(StackItem);},
				Window.WindowIndex.ItemDetail
			);
		}
	}
}
