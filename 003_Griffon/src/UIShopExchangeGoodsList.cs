/*
 * Shows the goods of the exchange shop type selected in ExchangeShopModel and handles exchanging
 * them. UpdateList subscribes to model changes and requests the type info. Responses and change
 * events both go through UpdateGoodsList, which creates any missing row objects up to the page
 * limit and then fills the rows from a filtered, sorted list. Open starts a coroutine that waits
 * for the first response before showing a clerk speech balloon. Selecting a row checks the
 * remaining count and the player's balance of the shop currency, then asks for confirmation before
 * sending the exchange request.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;

using GriffonData;


public class UIShopExchangeGoodsList : UIShopGoodsListBase
{
	[SerializeField]
	private UILabel exchangeItemCountLabel;

	[SerializeField]
	private UISprite exchangeItemCountSprite;

	[SerializeField]
	private List<UIShopSwitchExchangeTypeItem> exchangeTypeItems;

	/// <summary>
	/// Set to false by Open and to true by GoodsUpdated, so OpenSpeech knows when the first goods
	/// response has arrived.
	/// </summary>
	private bool firstUpdate;



	public override void ReOpen()
	{
		// Runs the full Open, so the tab display is refreshed and the speech coroutine starts
		// again.
		Open();
	}

	public override void Open()
	{
		base.Open();

		var model = ExchangeShopModel.Get();
		var type = model.SelectShopType;

		foreach (var item in this.exchangeTypeItems)
		{
			item.SetDisplay(type);
		}

		// Cleared before the coroutine starts, so the speech waits for this opening's response.
		this.firstUpdate = false;

		StartCoroutine(OpenSpeech());
	}

	protected override void Opened()
	{
		base.Opened();

		// Fires the enter event for the selected shop type; any other type fires none.
		switch (ExchangeShopModel.Get().SelectShopType)
		{
		case Solleren.Griffon.Network.EXCHANGE_TYPE.DiamondShop:
			new EventTrigger().Event_Shop_Enter_ShopDiamond();
			break;

		case Solleren.Griffon.Network.EXCHANGE_TYPE.GriffonCoinShop:
			new EventTrigger().Event_Shop_Enter_ShopGriffonCoin();
			break;
		}
	}

	public override void Close()
	{
		base.Close();

		// The type is read at close time, so the exit event matches whatever shop is selected
		// then.
		switch (ExchangeShopModel.Get().SelectShopType)
		{
		case Solleren.Griffon.Network.EXCHANGE_TYPE.DiamondShop:
			new EventTrigger().Event_Shop_Exit_ShopDiamond();
			break;

		case Solleren.Griffon.Network.EXCHANGE_TYPE.GriffonCoinShop:
			new EventTrigger().Event_Shop_Exit_ShopGriffonCoin();
			break;
		}
	}

	IEnumerator OpenSpeech()
	{
		// The balloon appears at least half a second after opening and never before the first
		// goods response.
		yield return new WaitForSeconds(0.5f);

		while (firstUpdate == false)
		{
			yield return null;
		}

		var shop_model = ShopModel.Get();
		if (shop_model.TalkType != null)
		{
			uint? id = null;
			// Before the id is chosen, GoodsUpdated may already have set LineupNone for an empty
			// list.
			if (shop_model.TalkType == ClerkTalkType.HistoryNone)
			{
				// The id is offset by the shop type's numeric value; for example, a value of 1
				// gives 3201.
				id = 3200u + (uint)ExchangeShopModel.Get().SelectShopType;
			}
			else
			{
				// The id is offset by the talk type value, so each talk type maps to its own entry
				// from 3100 up.
				id = 3100u + (uint)shop_model.TalkType;
			}

			if (id != null)
			{
				UIShopMenu.SetupShopSpeechBalloon(id.Value);
			}

			// Cleared so the same talk is shown only once.
			shop_model.TalkType = null;
		}
	}

	// リスト初期化
	protected override void UpdateList()
	{
		base.UpdateList();

		var model = ExchangeShopModel.Get();

		// Each call adds a subscription and Reset removes one, so the two must stay paired or
		// OnChange runs more than once per change.
		model.OnChange += this.OnChange;

		// GoodsUpdated runs only for this first request; later data arrives through OnChange.
		model.GetTypeInfo().Request(GoodsUpdated);
	}

	protected override void Reset()
	{
		base.Reset();

		var model = ExchangeShopModel.Get();
		model.OnChange -= this.OnChange;
	}

	protected override void UpdateStackItem(StackItemModel stack_model)
	{
		var master = ExchangeTableHelper.GetExchangeData(ExchangeShopModel.Get().SelectShopType);
		if (master == null)
		{
			return;
		}

		// Shows the player's balance of the currency that the shop's master entry names; nothing
		// is updated when there is no master entry.
		exchangeItemCountLabel.text = UIShopExchangeGoodsListItem.GetStackedItemCount(master.masterStackedItemCode).ToString();
		exchangeItemCountSprite.spriteName = UIShopExchangeGoodsListItem.GetStackedItemIconName((int)master.masterStackedItemCode);
	}

	protected override void RequestUpdateGoods()
	{
		// Refreshes from the cached type info without a new request.
		this.UpdateGoodsList(ExchangeShopModel.Get().GetTypeInfo(), true);
	}

	void OnBuyTheItem(ExchangeTypeInfo info)
	{
		// Reposition is false, so the list layout does not move after a purchase.
		this.UpdateGoodsList(info, false);
	}


	void GoodsUpdated(ExchangeTypeInfo info)
	{
		if (info.ShopItemList.Count == 0)
		{
			// An empty lineup switches the clerk talk, which OpenSpeech reads once firstUpdate is
			// true.
			ShopModel.Get().TalkType = ClerkTalkType.LineupNone;
		}

		firstUpdate = true;
	}
	void OnChange(ExchangeTypeInfo info)
	{
		this.UpdateGoodsList(info, true);
	}

	void UpdateGoodsList(ExchangeTypeInfo info, bool reposition)
	{
		var list = Filter(info.ShopItemList);
		var newItemCount = list.Count();
		// Negative when the new list is shorter than the existing rows.
		var add_count = newItemCount - itemList.Count;

		// Example: with 5 rows, 12 goods and a pageItemMax of 10, the difference of 7 is clamped
		// to 5.
		add_count = Mathf.Clamp(add_count, 0, pageItemMax - itemList.Count);

		if (0 < add_count)
		{
			// Row numbers are one-based and continue after the existing rows.
			var start_index = itemList.Count + 1;
			ResourceUIGenerator.Add(gameObject)
				.Setup(
					(item, index) =>
					{
						var listItem = item.GetComponent<UIShopGoodsListItemBase>();
						listItem.Setup(dragPanel, (start_index + index));
						listItem.OnSelect += this.OnSelectListItem;
						itemList.Add(listItem);

						// New rows start hidden.
						item.SetActive(false);

					},
					(resourceID) =>
					{
						// The rows are filled in the completion callback, so every new row exists
						// before items are assigned.
						UpdateGoodsForExchange(list, reposition);
					},
					Game.NewResources.ResourceID.ShopExchangeGoodsListItem,
					add_count,
					lineUp.gameObject);
		}
		else
		{
			// With no rows to add, the existing rows are refilled directly.
			UpdateGoodsForExchange(list, reposition);
		}
	}

	void UpdateGoodsForExchange(IEnumerable<ExchangeShopModelInfo> list, bool reposition)
	{
		var master = ExchangeTableHelper.GetExchangeData(ExchangeShopModel.Get().SelectShopType);
		if (master == null)
		{
			return;
		}

		this.UpdateGoods(
		list,
		(UIShopGoodsListItemBase item, ExchangeShopModelInfo info) =>
		{
			// Each row receives the shop's currency code along with its own entry.
			item.SetItem(master.masterStackedItemCode, info);
		});

		if (reposition)
		{
			LineupReposition();
		}
	}
	IEnumerable<ExchangeShopModelInfo> Filter(List<ExchangeShopModelInfo> list)
	{
		IEnumerable<ExchangeShopModelInfo> tmp = null;

		// The query is lazy, so the Count in UpdateGoodsList and the later fill each evaluate it
		// again; it drops entries with a price of 0 and orders the rest by their master position.
		tmp =
			(from s in list
				 where s.Master.price != 0
				 orderby s.Master.position
				 select s);

		return tmp;
	}

	void OnSelectListItem(UIListItemBase item)
	{
		var _item = item as UIShopExchangeGoodsListItem;
		// When RemainingNumberCheck returns false, nothing happens.
		if (RemainingNumberCheck(_item.RemainingNumber) == false)
		{
			return;
		}

		var master = ExchangeTableHelper.GetExchangeData(ExchangeShopModel.Get().SelectShopType);
		if (master == null)
		{
			return;
		}

		var tokenCount = UIShopExchangeGoodsListItem.GetStackedItemCount(master.masterStackedItemCode);
		var tokenName = UIShopExchangeGoodsListItem.GetDispStackedItemName((int)master.masterStackedItemCode);

		var usageTokens = _item.GoodsPrice;
		// Example: 100 tokens and a price of 30 leave 70; a price of 120 leaves -20 and shows the
		// shortage dialog.
		var remainTokens = tokenCount - usageTokens;

		if (remainTokens < 0)
		{
			CommonDialog.Open_Ok(string.Format(StringTableHelper.GetStringData(62u, 1008u), tokenName));
			return;
		}


		// The format arguments are, in order: goods name, current balance, price, balance after
		// the exchange and currency name.
		var message = string.Format(StringTableHelper.GetStringData(62u, 1007u), _item.GoodsName, tokenCount, _item.GoodsPrice, remainTokens, tokenName);

		CommonDialog.Open_OkCancel(
		message,
		() =>
		{
			// OK処理
			ExchangeShopModel shopModel = ExchangeShopModel.Get();
			//アイテムの交換処理

			shopModel.GetTypeInfo().ExchangeItem(_item.ShopItemID, (model) =>
			{
				// After a successful exchange, a thank-you speech is shown and the list is
				// refilled from the updated type info.
				UIShopMenu.SetupShopSpeechBalloon(3300u);
				OnBuyTheItem(ExchangeShopModel.Get().GetTypeInfo());
			});
		},
		() =>
		{
			//CANCEL処理
		});
	}

	void OnExchangeHistory(GameObject gameobject)
	{
		UIShopMenu.Get(
			(wnd) =>
			{
				ShopBuyingHistoryModel.Get().DisplayType = Griffon.Models.BuyingHistoryType.InExchange;
				wnd.OpenByType(UIShopMenu.ShopDisplayType.BuyingHistory);
			});
	}

	private void OnAddCp(GameObject gameobject)
	{
		UIShopMenu.Get(
		(wnd) =>
		{
			// Closing the CP list reopens this exchange list.
			wnd.OnCpShopListClose = (_shop) => { wnd.OpenByType(UIShopMenu.ShopDisplayType.ExchangeGoodsList); };
			wnd.OpenByType(UIShopMenu.ShopDisplayType.CpList);
		});
	}

	void OnOffer(GameObject gameobject)
	{
		GameMainObject.GetInstance().NoahHandle.RequestOfferOpen();
	}

}
