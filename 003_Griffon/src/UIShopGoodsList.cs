/*
 * Shows the shop's CP goods as a paged, filtered list and handles buying them for the player or as
 * a gift to a guild member. On open it subscribes to the shop model and requests its data. Each
 * change or purchase filters the goods again, creates any missing row objects up to one page, and
 * then fills them through the base class's paging. A purchase first checks remaining stock and the
 * player's CP. A gift goes through a destination picker and a member picker, while the chosen item
 * and count wait in fields. A shared count picker sets a row's quantity, and a clerk speech plays
 * once after the first data arrives.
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

public class UIShopGoodsList : UIShopGoodsListBase
{
	[SerializeField]
	UILabel					cpLabel;
	[SerializeField]
	GameButton				offerButton;

	/// <summary>
	/// Count picker window, created on first use and reused after that; DeleteList destroys it and
	/// clears this field.
	/// </summary>
	UICommonSelectList		countSelectList;
	/// <summary>
	/// Row whose quantity the count picker is setting; it is read when the picker opens and when an
	/// option is chosen.
	/// </summary>
	UIShopGoodsListItem		duringCountSelectItem;
	List<int>				countSelectListItems = new List<int>();
	/// <summary>
	/// Item and count of a pending gift, kept from OnSelectPresent until a guild member is picked
	/// in OnSelectUser.
	/// </summary>
	int?					selectShopItem;
	int?					selectItemCount;

	/// <summary>
	/// Quantities offered in the count picker, in ascending order; OnCountListOpened cuts them off
	/// at the row's remaining stock.
	/// </summary>
	static readonly int[]	countSelectBaseListItems =
	{
		1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 30
	};
	/// <summary>
	/// Set by GoodsUpdated when the first shop reply arrives, which lets the waiting OpenSpeech
	/// coroutine continue.
	/// </summary>
	bool					firstUpdate = false;

	[SerializeField]
	DebugUIControl			debugUIControl;

	//////////////////////////////////////////////////
	// Event Method
	//////////////////////////////////////////////////

	public override void Open()
	{
		base.Open();

		// Clears any pending gift and makes the speech wait again for this opening.
		selectShopItem = null;
		selectItemCount = null;
		firstUpdate = false;
		
		//画面遷移エフェクトを考慮して0.5秒待つ
		StartCoroutine(OpenSpeech());

		//オファーボタン
		offerButton.gameObject.SetActive(GameMainObject.GetInstance().NoahHandle.IsValidOffer());
		//NEWフラグを消す
		SettingsModel.UpdateNotification(SettingsModel.UpdatedNotification.NewShopItem, false);

		DebugUIControl.updateVisible(debugUIControl);
	}

	/// <summary>
	/// Waits out the half-second transition, then checks every frame until shop data has arrived,
	/// and shows one clerk balloon chosen from the model's talk type. A Content talk picks between
	/// two ids by whether the player's CP is zero; any other type maps to its enum value plus 3100.
	/// TalkType is cleared afterwards so the same line does not play on the next opening.
	/// </summary>
	IEnumerator OpenSpeech()
	{
		yield return new WaitForSeconds(0.5f);
		while (!firstUpdate)
		{
			yield return null;
		}
		ShopModel shop_model = ShopModel.Get();
		if (shop_model.TalkType != null)
		{
			uint? id = null;
			if (shop_model.TalkType == ClerkTalkType.Content)
			{
				UserInfoModel user_info = UserInfoModel.Get();
				if (user_info.Cp == 0)
				{
					id = 3002;
				}
				else
				{
					id = 3001;
				}
			}
			else
			{
				id = (uint)shop_model.TalkType + 3100;
			}

			if (id != null)
			{
				UIShopMenu.SetupShopSpeechBalloon((uint)id);
			}
			shop_model.TalkType = null;
		}
		yield break;
	}

	public override void Close()
	{
		base.Close();
		duringCountSelectItem = null;
		// The count picker may never have been created if no row asked for a quantity.
		if (countSelectList != null)
		{
			WindowBase.CloseWnd(countSelectList);
		}
	}
	
	protected override void DeleteList()
	{
		base.DeleteList();
		if (countSelectList != null)
		{
			countSelectList.DeleteThisObject();
			countSelectList = null;
		}
	}

	protected override void UpdateList()
	{
		// The base call runs the overridden Reset first, so shop handlers from an earlier opening
		// are removed before these are added. They are attached before the request so that its
		// reply is seen.
		base.UpdateList();
		
		ShopModel model = ShopModel.Get();
		model.OnChange += UpdateGoodsList;
		model.OnBuyTheItem += OnBuyTheItem;

		model.Request(GoodsUpdated);
	}
	
	/// <summary>
	/// Reached from base UpdateList, base Close and OnDestroy; it detaches the shop handlers as
	/// well as the base class's user and stack handlers.
	/// </summary>
	protected override void Reset()
	{
		base.Reset();
		ShopModel model = ShopModel.Get();
		model.OnChange -= UpdateGoodsList;
		model.OnBuyTheItem -= OnBuyTheItem;
	}

	protected override void UpdateUserInfo(UserInfoModel user_info)
	{
		cpLabel.text = user_info.Cp.ToString();
	}

	protected override void RequestUpdateGoods()
	{
		UpdateGoodsList(ShopModel.Get());
	}

	void OnBuyTheItem(ShopModel model, List<int> update_list)
	{
		UpdateGoodsList(model);
	}
	
	/// <summary>
	/// Reply callback for the first request: an empty goods list sets the no-lineup talk type
	/// before OpenSpeech is allowed to continue.
	/// </summary>
	void GoodsUpdated(ShopModel model)
	{
		if (model.ShopItemList.Count <= 0)
		{
			model.TalkType = ClerkTalkType.LineupNone;
		}
		firstUpdate = true;
	}

	/// <summary>
	/// Row objects are created lazily, and never more than one page's worth. For example, 14
	/// filtered goods, 3 existing rows and pageItemMax 10 give append 11, which is clamped to 7;
	/// the new rows are numbered from 4 on and start hidden. Filling waits for creation to finish
	/// in the completion callback, and runs at once when no rows are needed.
	/// </summary>
	void UpdateGoodsList(ShopModel model)
	{
		IEnumerable<ShopModelInfo> list = Filter(model.ShopItemList);
		int ShopItemCount = list.Count();
		
		//創る数
		int append = ShopItemCount - itemList.Count;
		append = Mathf.Clamp(append, 0, pageItemMax - itemList.Count);
		if (0 < append)
		{
			int _item_count = itemList.Count + 1;
			ResourceUIGenerator.Add(this.gameObject).Setup((GameObject x, int i) =>
			{
				UIShopGoodsListItemBase item = x.GetComponent<UIShopGoodsListItemBase>();
				item.Setup(dragPanel, _item_count + i);
				item.OnSelect += OnSelectListItem;
				item.OnCountSelect += OnItemCountSelect;
				item.OnPresentSelect += OnSelectPresent;
				itemList.Add(item);
				x.SetActive(false);
			},
			_ =>
			{
				UpdateGoodsForCp(list);
			}, ResourceID.ShopGoodsListItem, append, lineUp.gameObject);
		}
		else
		{
			UpdateGoodsForCp(list);
		}
	}

	/// <summary>
	/// Fills the current page's rows with their goods, then lays out the row container again and
	/// scrolls back to the top.
	/// </summary>
	void UpdateGoodsForCp(IEnumerable<ShopModelInfo> list)
	{
		UpdateGoods(list, (item, info) => { item.SetItem(info); });
		LineupReposition();
	}

	/// <summary>
	/// Narrows the goods to the selected category, so goods with no category appear only under All.
	/// It then drops every good whose CP price is zero. The query is lazy, so callers that count it
	/// and index into it run the filter again each time.
	/// </summary>
	IEnumerable<ShopModelInfo> Filter(List<ShopModelInfo> list)
	{
		IEnumerable<ShopModelInfo> ret = null;
		switch (filterState)
		{
		case FilterState.All:
			ret = list.AsEnumerable();
			break;
		case FilterState.Quest:
			ret = list.Where(s => s.Master.category != null && s.Master.category.Value == SHOP_CATEGORY.RAID);
			break;
		case FilterState.Pvp:
			ret = list.Where(s => s.Master.category != null && s.Master.category.Value == SHOP_CATEGORY.PVP);
			break;
		case FilterState.Skill:
			ret = list.Where(s => s.Master.category != null && s.Master.category.Value == SHOP_CATEGORY.SKILL);
			break;
		case FilterState.Pack:
			ret = list.Where(s => s.Master.category != null && s.Master.category.Value == SHOP_CATEGORY.PACK);
			break;
		default:
			ret = list.AsEnumerable();
			break;
		}

		ret = ret.Where(s => s.Master.cp != 0);

		return ret;
	}
	/// <summary>
	/// Runs OnCanBuy only when the player's CP covers the cost. Otherwise a shortage dialog offers
	/// buying CP or opening the offer screen; a cancel or an Error_OvreWrite result does nothing
	/// more.
	/// </summary>
	void OnBuyUseCpItem(int cost, Action OnCanBuy)
	{
		UserInfoModel userInfo = UserInfoModel.Get();
		int currentCp = userInfo.Cp;

		if (currentCp < cost)
		{
			//cp不足ダイアログ
			CommonDialog.Open_CP((CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) => 
				{
					dialog.Close();
					if (result != CommonDialog.Result.Error_OvreWrite && select_btn != CommonDialog.ButtonType.CP_CANCEL)
					{
						if (select_btn == CommonDialog.ButtonType.CP_BUY)
						{
							GotoCPShop();
						}
						else if (select_btn == CommonDialog.ButtonType.CP_OFFER)
						{
							GameMainObject.GetInstance().NoahHandle.RequestOfferOpen();
						}
					}
				}
			);
		}
		else
		{
			OnCanBuy();
		}

	}

	/// <summary>
	/// Switches the shop menu to the CP list and sets closing that list to return to this goods
	/// list.
	/// </summary>
	void GotoCPShop()
	{
		//cp購入ダイアログ
		UIShopMenu.Get(wnd =>
		{
			wnd.OnCpShopListClose = shop =>
			{
				wnd.OpenByType(UIShopMenu.ShopDisplayType.GoodsList);
			};
			wnd.OpenByType(UIShopMenu.ShopDisplayType.CpList);
		});
	}

	/// <summary>
	/// Buys for the player with no recipient, after refusing a row whose stock is zero or below.
	/// The cost is the unit price times the chosen count, for example 50 CP × 3 = 150. The first
	/// BuyShopItem callback shows balloon 3300, and the second opens the CP list.
	/// </summary>
	void OnSelectListItem(UIListItemBase item)
	{
		UIShopGoodsListItem _item = item as UIShopGoodsListItem;
		if (!RemainingNumberCheck(_item.RemainingNumber))
		{
			return;
		}
		OnBuyUseCpItem(_item.NeedCp * _item.SelectCount, () =>
		{
			ShopModel.BuyShopItem(null, _item.ShopItemID, _item.SelectCount,
				_ => { UIShopMenu.SetupShopSpeechBalloon(3300); },
				_ =>
				{
					UIShopMenu.Get(wnd =>
						{
							wnd.OpenByType(UIShopMenu.ShopDisplayType.CpList);
						});
				});
		});
	}
	/// <summary>
	/// Starts a gift. After the stock and CP checks, the item and count are saved and the
	/// destination picker opens. Choosing the guild leads to OnDestinationGuild, then
	/// OpenGuildUserList, and finally OnSelectUser, which spends the saved values.
	/// </summary>
	void OnSelectPresent(UIShopGoodsListItemBase item)
	{
		if (!RemainingNumberCheck(item.RemainingNumber))
		{
			return;
		}
		UIShopGoodsListItem _item = item as UIShopGoodsListItem;
		selectShopItem = _item.ShopItemID;
		selectItemCount = _item.SelectCount;

		OnBuyUseCpItem(_item.NeedCp * _item.SelectCount, () =>
		{
			WindowManager.PerformedToCreateAndWindow<UIDestinationSelection>(wnd =>
			{
				wnd.Clear();
				wnd.OnSelectGuild = OnDestinationGuild;
				wnd.Title = StringTableHelper.GetStringData((uint)STRING_CATEGORY.SHOP_DESTINATION, 30);
				WindowBase.OpenWnd(wnd);
			}, Window.WindowIndex.DestinationSelection);
		});
	}

	/// <summary>
	/// Closes the destination picker and fetches the guild roster before listing the members.
	/// </summary>
	void OnDestinationGuild()
	{
		WindowManager.Close(Window.WindowIndex.DestinationSelection);

		GuildMemberModel member_model = UserInfoModel.GetGuildMemberInfo();
		member_model.Request(() =>
		{
			OpenGuildUserList(member_model.GetGuildMemberInfoList(true));
		});
	}

	void OpenGuildUserList(List<MemberInfoModel> list)
	{
		WindowManager.PerformedToCreateAndWindow<UICommonUserList>(window =>
		{
			window.OnItemSelect = obj =>
			{
				OnSelectUser(obj);
			};
			window.Title = StringTableHelper.GetStringData((uint)STRING_CATEGORY.SHOP_DESTINATION, 27);
			window.ListItemResourceID = ResourceID.CommonUserListItem;
			window.RequestOpen(list, StringTableHelper.GetStringData((uint)STRING_CATEGORY.SHOP, 17));
		}, Window.WindowIndex.CommonUserList);
	}

	/// <summary>
	/// Buys the saved item for the chosen user. The selection fields are set only by
	/// OnSelectPresent, so this must follow that path.
	/// </summary>
	void OnSelectUser(UIListUserInfo info)
	{
		ShopModel.BuyShopItem(info.SelectInfo.UserID, selectShopItem.Value, selectItemCount.Value,
			_ =>
			{
				WindowManager.Close(Window.WindowIndex.CommonUserList);
				UIShopMenu.SetupShopSpeechBalloon(3300);
			},
			_ =>
			{
				UIShopMenu.Get(wnd =>
					{
						wnd.OpenByType(UIShopMenu.ShopDisplayType.CpList);
					});
			});
	}

	/// <summary>
	/// Remembers the row, then opens the shared count picker, creating it on first use with its
	/// handlers and z position; its options are built when it opens.
	/// </summary>
	void OnItemCountSelect(UIShopGoodsListItemBase item)
	{
		UIShopGoodsListItem _item = item as UIShopGoodsListItem;
		duringCountSelectItem = _item;

		if (countSelectList == null)
		{
			WindowGenerator.WindowResourceAction(component =>
			{
				countSelectList = component;
				countSelectList.ActionOnOpened += OnCountListOpened;
				countSelectList.OnSelectListItem += OnCountListSelectItem;
				countSelectList.OnUpdateListItem += OnCountListUpdateItem;
				countSelectList.ItemResourceID = ResourceID.CommonSelectListButton;
				
				countSelectList.SetPositionZ(countListPositionZ);
			},
			component =>
			{
				WindowBase.OpenWnd(component);
			}, countSelectList, ResourceID.CommonSelectList, gameObject);
		}
		else
		{
			WindowBase.OpenWnd(countSelectList);
		}
	}

	/// <summary>
	/// Rebuilds the options from the base quantities below the row's remaining stock, then adds the
	/// stock itself as the last choice. Stock 12 gives 1–10 and 12, and stock 5 gives 1–4 and 5.
	/// Stock of 0 or less is treated as 1 and gives only 1, and no stock limit gives all thirteen
	/// base values.
	/// </summary>
	void OnCountListOpened(WindowBase window)
	{
		UICommonSelectList _window = window as UICommonSelectList;
		if (_window == null)
		{
			return;
		}

		countSelectListItems.Clear();

		int max = int.MaxValue;
		if (duringCountSelectItem.RemainingNumber != null)
		{
			max = Mathf.Max(1, (int)duringCountSelectItem.RemainingNumber);
		}

		foreach (int elem in countSelectBaseListItems)
		{
			if (max <= elem)
			{
				break;
			}
			countSelectListItems.Add(elem);
		}
		if (max != int.MaxValue)
		{
			countSelectListItems.Add(max);
		}

		_window.UpdateList(countSelectListItems.Count);
	}

	/// <summary>
	/// The button's Index holds the quantity, not the row position, because OnCountListUpdateItem
	/// stores the count there.
	/// </summary>
	void OnCountListSelectItem(UIListItemBase item)
	{
		UICommonSelectListButton _item = item as UICommonSelectListButton;
		if (_item == null)
		{
			return;
		}

		duringCountSelectItem.SetSelectCount(_item.Index);
		duringCountSelectItem = null;

		WindowBase.CloseWnd(countSelectList);
	}

	/// <summary>
	/// Picker rows beyond the option count are closed, so the reused picker shows exactly the
	/// current options.
	/// </summary>
	void OnCountListUpdateItem(UIListItemBase item, int index)
	{
		if (index < countSelectListItems.Count)
		{
			UICommonSelectListButton _item = item as UICommonSelectListButton;
			if (_item != null)
			{
				_item.ButtonText = string.Format(StringTableHelper.GetStringData((uint)STRING_CATEGORY.SHOP, 6), countSelectListItems[index]);
				_item.Index = countSelectListItems[index];
			}

			WindowBase.OpenWnd(item);
		}
		else
		{
			WindowBase.CloseWnd(item);
		}
	}

	void OnAddCp(GameObject gameobject)
	{
		GotoCPShop();
	}

	/// <summary>
	/// Sets the history model to show the InCp history before switching the shop menu to it.
	/// </summary>
	void OnHistory(GameObject gameobject)
	{
		UIShopMenu.Get(wnd =>
		{
			Griffon.Models.ShopBuyingHistoryModel model = ShopBuyingHistoryModel.Get();
			model.DisplayType = BuyingHistoryType.InCp;
			wnd.OpenByType(UIShopMenu.ShopDisplayType.BuyingHistory);
		});
	}

	void OnOffer(GameObject gameobject)
	{
		GameMainObject.GetInstance().NoahHandle.RequestOfferOpen();
	}
}
