/*
 * Shows one exchange-shop entry, either as a single equipment or stack item or as a bundle with
 * its own name, description and icon. SetItem chooses the view, shows the remaining count, and
 * locks the row when the player's balance of the shop currency is below the price. OnItemDetail
 * opens a contents list for a bundle, or a detail window for a single item. The static helpers
 * read the player's balance of a currency code and build its icon and display names; the goods
 * list uses them as well.
 */
using System.Collections.Generic;
using UnityEngine;

using Griffon.Models;
using GriffonData;


public class UIShopExchangeGoodsListItem : UIShopGoodsListItemBase
{
	[SerializeField]
	private ItemBasic equipItem;

	[SerializeField]
	private GameObject shopItem;

	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UILabel descriptionLabel;

	[SerializeField]
	private UILabel priceLabel;

	[SerializeField]
	private UILabel haveNumberLabel;

	[SerializeField]
	private UILabel remainingNumberLabel;

	[SerializeField]
	private UIStackItemIconRoot iconRoot;

	[SerializeField]
	private UISprite costOverSprite;

	[SerializeField]
	private UIAlertPopupControl costPopup;

	[SerializeField]
	private UISprite exchangeItemIconSprite;

	[SerializeField]
	private UILabel exchangeItemNameLabel;


	/// <summary>
	/// The price and name are read by the goods list when the row is selected.
	/// </summary>
	public int GoodsPrice { get; private set; }

	public string GoodsName { get; private set; }

	EquipmentItem EquipItem { set; get; }

	StackItem StackItem { set; get; }

	GriffonData.ExchangeContentTableInfo ItemMaster { set; get; }

	bool IsSetItem { set; get; }


	public override void SetItem(Solleren.Griffon.Network.STACKED_ITEM_CODE item_code, ExchangeShopModelInfo info)
	{
		this.SetItemBase(info);

		this.ItemMaster = info.Master;

		this.GoodsPrice = this.ItemMaster.price;
		this.GoodsName = this.ItemMaster.name;

		equipItem.gameObject.SetActive(true);
		shopItem.SetActive(false);

		var items = ItemMaster.ItemInfos;

		EquipItem = null;
		StackItem = null;
		IsSetItem = false;

		int gold = 0;

		// Counts what one entry contains: equipment 1, stack item 1, gold 2. For example,
		// equipment only gives 1 and is shown as that item, while equipment plus stack item or
		// gold alone gives 2 and is shown as a bundle.
		if (items.Count == 1)
		{
			EquipItem = items[0].EquipItem;
			StackItem = items[0].StackItem;
			gold = items[0].gold;

			int itemType = 0;
			if (EquipItem != null)
			{
				itemType++;
			}

			if (StackItem != null)
			{
				itemType++;
			}

			if (0 != gold)
			{
				itemType += 2;	// そもそもガワが別だし多分使わないので２倍にしとく...
			}

			// 装備かスタックアイテムの片方だけで微妙に名前が違うものは、項目を優先的に表示する
			IsSetItem = (1 < itemType);

		}
		else
		{
			// Any entry count other than one is shown as a bundle.
			IsSetItem = true;
		}

		if (IsSetItem)
		{
			equipItem.gameObject.SetActive(false);
			shopItem.SetActive(true);

			UIUtility.SetLabelText(nameLabel, ItemMaster.name);
			UIUtility.SetLabelText(descriptionLabel, ItemMaster.description);
			iconRoot.SetItem(ItemMaster.Icon);
			// A bundle has no single owned count, so "-" is shown.
			UIUtility.SetLabelText(haveNumberLabel, "-");
		}
		else
		{
			equipItem.gameObject.SetActive(EquipItem != null);
			if (EquipItem != null)
			{
				equipItem.SetTableItemOnly(EquipItem);
			}

			shopItem.SetActive(StackItem != null);
			if (StackItem != null)
			{
				iconRoot.SetItem(StackItem.Icon);
				UIUtility.SetLabelText(nameLabel, ItemMaster.name);
				UIUtility.SetLabelText(descriptionLabel, ItemMaster.description);

				var stack_model = StackItemModel.Get();
				var stack_item = stack_model.GetInfo(StackItem.id);

				// A stack item the player does not have shows "0".
				UIUtility.SetLabelText(haveNumberLabel, stack_item == null ? "0" : stack_item.Count.ToString());
			}
		}

		if (info.RemainingNumber != null)
		{
			// 残り購入可能数量表示
			UIUtility.SetLabelText(remainingNumberLabel, string.Format(StringTableHelper.GetStringData(62, 7), info.RemainingNumber.Value));
		}
		else
		{
			// 表示しない
			UIUtility.SetLabelText(remainingNumberLabel, string.Empty);
		}

		var haveStackedItemCount = GetStackedItemCount(item_code);
		// Example: with a price of 50 and a balance of 40, OK is false, so the cost-over sprite
		// and popup appear and the row is locked.
		var OK = ItemMaster.price <= haveStackedItemCount;


		this.exchangeItemNameLabel.text = GetDispStackedItemName((int)item_code);
		this.exchangeItemIconSprite.spriteName = GetStackedItemIconName((int)item_code);


		//交換可能アイテムの数によって表示状態切り替え
		costPopup.SetPopupType(item_code);
		costOverSprite.enabled = !OK;
		costPopup.Show(!OK);
		SetLock(!OK);


		UIUtility.SetLabelText(priceLabel, ItemMaster.price.ToString());
	}

	void OnItemDetail(GameObject gameobject)
	{
		if (IsSetItem)
		{
			// Each part of every entry becomes its own line in the contents window, so one entry
			// with equipment and gold adds two lines.
			var list = new List<AcquisitionItemInfo>();

			foreach (var item in ItemMaster.ItemInfos)
			{
				if (item.EquipItem != null)
				{
					var equip = new AcquisitionEquipItemInfo();

					equip.SetItem(item.equipItemCode);
					list.Add(equip);
				}

				if (item.StackItem != null)
				{
					var stack = new AcquisitionStackItemInfo();
					stack.SetItem(item.stackItemCode, item.stackItemCount);
					list.Add(stack);
				}

				if (item.gold != 0)
				{
					var money = new AcquisitionMoneyInfo();
					money.SetItem(item.gold, null);
					list.Add(money);
				}
			}

			WindowManager.PerformedToCreateAndWindow<UIAcquisitionItemList>((wnd) =>
			{
				wnd.RequestOpen(
					list,
					StringTableHelper.GetStringData(62, 41),
					GoodsName,
					string.Empty);

			}, Window.WindowIndex.AcquisitionItemList);

			return;
		}

		// 装備だけが入ってる場合
		if (EquipItem != null)
		{
			WindowManager.PerformedToCreateAndWindow<UIItemDetail>((window) =>
			{
				window.Open(EquipItem);
			}, Window.WindowIndex.ItemDetail);
		}
		// アイテムだけが入ってる場合
		else if (StackItem != null)
		{
			WindowManager.PerformedToCreateAndWindow<UIItemDetail>((window) =>
			{
				window.Open(StackItem);
			}, Window.WindowIndex.ItemDetail);
		}
	}

	public static int GetStackedItemCount(Solleren.Griffon.Network.STACKED_ITEM_CODE item_code)
	{
		switch (item_code)
		{

		// These three currency codes are read from the player's CP instead of from the stack
		// inventory.
		case Solleren.Griffon.Network.STACKED_ITEM_CODE.TOKEN_OF_LYCANTHROPY:
		case Solleren.Griffon.Network.STACKED_ITEM_CODE.TOKEN_OF_DRAGON:
		case Solleren.Griffon.Network.STACKED_ITEM_CODE.TOKEN_OF_MONSTER:
		{
			return Griffon.Models.UserInfoModel.Get().Cp;
		}
		}

		var stack_item = Griffon.Models.StackItemModel.Get().GetInfo(item_code);
		// A currency the player has never held counts as 0.
		return stack_item == null ? 0 : stack_item.Count;
	}

	public static void SetStackedItemIcon(List<UISprite> list, int item_code)
	{
		for (int i = 0; i < list.Count; i++)
		{
			list[i].spriteName = GetStackedItemIconName(item_code);
		}
	}

	public static string GetStackedItemIconName(int item_code)
	{
		// Example: code 7 gives "sicon_7".
		return "sicon_" + item_code.ToString();
	}

	public static string GetDispStackedItemName(int item_code)
	{
		// The display name comes from table 62 at 20000 plus the code; for example, code 7 reads
		// entry 20007.
		return StringTableHelper.GetStringData(62u, (uint)(20000 + item_code));
	}
}
