/*
 * Hosts the shop screen and switches among its child displays: goods list, Cp list, buying
 * history, exchange list and shop selection. OpenByType loads each child on first use through
 * WindowGenerator, caches it in its field, closes the other children and opens the chosen one; the
 * clerk is shown for every display except the history. Open moves the home background to the shop
 * spot, remembers the previous spot and turns off notification polling; Close reverses these and
 * clears the one-shot back callbacks. The back button either runs a caller-supplied callback once
 * or falls back to a fixed parent display.
 */
using UnityEngine;
using Griffon.Models;
using System;

/// <summary>
/// ショップ画面窓
/// </summary>
public class UIShopMenu : WindowBase
{
	/// <summary>
	/// 表示状態
	/// </summary>
	public enum ShopDisplayType
	{
		/// <summary>
		/// The order of these values matters, because CloseTheOtherDisplay matches each value's
		/// number against the position in its window array.
		/// </summary>
		GoodsList,
		CpList,
		BuyingHistory,
		ExchangeGoodsList,
		ShopSelect,
	}

	[SerializeField]
	private UIShopSpeechBalloon speechBalloon;
	[SerializeField]
	private UIShopTop top;
	[SerializeField]
	private WindowBase clerk;
	[SerializeField]
	private UINpc npc;
	[SerializeField]
	private int npcID;

	public Action<UIShopMenu> OnGoodsListClose;
	public Action<UIShopMenu> OnCpShopListClose;
	public Action<UIShopMenu> OnExchangeListClose;

	/// <summary>
	/// 現在の表示状態
	/// </summary>
	public ShopDisplayType DisplayType { get; set; }

	// Child Window
	UIShopGoodsList goodsList;
	UIShopCpList cpList;
	UIShopBuyingHistory buyingHistory;
	UIShopExchangeGoodsList exchangeGoodsList;
	UIShopSelect shopSelect;

	/// <summary>
	/// Null when no home background existed at open, in which case Close leaves the spot as it is.
	/// </summary>
	private HomeBackGround.Spot? KeepPrevHomeSpot { get; set; }

	private void Awake()
	{
		// GoodsList is the display that Open shows until OpenByType records another.
		DisplayType = ShopDisplayType.GoodsList;
		// リソース読み込み時に決められた階層外に配置する為、初回非表示時に無効化
		gameObject.SetActiveForChildren(false);
	}

	public override void Open()
	{
		if (MonoInstance<HomeBackGround>.GetInstance() != null)
		{
			KeepPrevHomeSpot = MonoInstance<HomeBackGround>.GetInstance().GetShowSpot();
			HomeBackGround.MoveSpot(HomeBackGround.Spot.Shop);
		}
		else
		{
			KeepPrevHomeSpot = null;
		}

		var model = ShopModel.Get();

		// Sets the clerk talk type to the default only when none is set yet.
		if (model.TalkType == null)
			model.TalkType = ClerkTalkType.Customary;

		ManageOpen();

		OpenByType(DisplayType);

		OpenWnd(top);

		NotificationModel.Get().DisablePolling = true;
	}

	public override void Close()
	{
		OnGoodsListClose = null;
		OnCpShopListClose = null;
		OnExchangeListClose = null;

		ManageClose();

		// Passing null closes every child display.
		CloseTheOtherDisplay(null);

		CloseWnd(top);
		CloseWnd(speechBalloon);
		CloseWnd(clerk);

		NotificationModel.Get().DisablePolling = false;

		if (KeepPrevHomeSpot.HasValue)
		{
			HomeBackGround.MoveSpot(KeepPrevHomeSpot.Value);
		}

		if (ActionOnClose != null)
		{
			ActionOnClose(this);
		}
	}

	private void OnDestroy()
	{
		OnGoodsListClose = null;
		OnCpShopListClose = null;
		OnExchangeListClose = null;
	}

	public void OpenByType(ShopDisplayType type)
	{
		switch(type)
		{
			case ShopDisplayType.GoodsList:
				WindowGenerator.WindowResourceAction<UIShopGoodsList>
				(
					(component) => goodsList = component,
					(component) =>
					{
						CloseTheOtherDisplay(type);
						OpenWnd(component);
						OpenClerk();
					},
					goodsList, Game.NewResources.ResourceID.ShopGoodsList, gameObject
				);
				break;
			case ShopDisplayType.CpList:
				WindowGenerator.WindowResourceAction<UIShopCpList>
				(
					(component) => cpList = component,
					(component) =>
					{
						CloseTheOtherDisplay(type);
						OpenWnd(component);
						OpenClerk();
					},
					cpList, Game.NewResources.ResourceID.ShopCpList, gameObject
				);
				break;
			case ShopDisplayType.BuyingHistory:
				WindowGenerator.WindowResourceAction<UIShopBuyingHistory>
				(
					(component) => buyingHistory = component,
					(component) =>
					{
						CloseTheOtherDisplay(type);
						OpenWnd(component);
						CloseWnd(clerk);
					},
					buyingHistory, Game.NewResources.ResourceID.ShopBuyingHistory, gameObject
				);
				break;
			case ShopDisplayType.ExchangeGoodsList:
				WindowGenerator.WindowResourceAction<UIShopExchangeGoodsList>
				(
					(component) => exchangeGoodsList = component,
					(component) =>
					{
						CloseTheOtherDisplay(type);
						OpenWnd(component);
						OpenClerk();
					},
					exchangeGoodsList, Game.NewResources.ResourceID.ShopExchangeGoodsList, gameObject
				);
				break;
			case ShopDisplayType.ShopSelect:
				CloseWnd(speechBalloon);
				WindowGenerator.WindowResourceAction<UIShopSelect>
				(
					(component) => shopSelect = component,
					(component) =>
					{
						CloseTheOtherDisplay(type);
						OpenWnd(component);
						OpenClerk();
					},
					shopSelect, Game.NewResources.ResourceID.ShopSelect, gameObject
				);
				break;
		}

		// Recorded so the back button and the next Open know which display is current.
		DisplayType = type;
	}

	private void OpenClerk()
	{
		OpenWnd(clerk);
		npc.SetCharacter(npcID);
	}

	private void CloseTheOtherDisplay(ShopDisplayType? type)
	{
		// The array order matches ShopDisplayType, so for CpList (value 1) the second window is
		// skipped and the rest are closed. Children that have not been loaded yet are still null
		// in this array.
		WindowBase[] wnds = new WindowBase[] { goodsList, cpList, buyingHistory, exchangeGoodsList, shopSelect };
		int i = 0;

		foreach (var wnd in wnds)
		{
			if (type.HasValue)
			{
				// The counter advances only when a type is given; with null, no window is skipped.
				if (type.Value == (ShopDisplayType)(i++))
					continue;
			}

			CloseWnd(wnd);
		}
	}

	/// <summary>
	/// 戻るボタン処理
	/// </summary>
	/// <param name="gameobject"></param>
	private void OnBackButton(GameObject gameobject)
	{
		// Each callback is cleared after use, so the next back press falls back to the default
		// navigation.
		switch(DisplayType)
		{
			case ShopDisplayType.GoodsList:
				if (OnGoodsListClose != null)
				{
					OnGoodsListClose(this);
					OnGoodsListClose = null;
				}
				else
					OpenByType(ShopDisplayType.ShopSelect);
				break;
			case ShopDisplayType.CpList:
				if (OnCpShopListClose != null)
				{
					OnCpShopListClose(this);
					OnCpShopListClose = null;
				}
				else
					OpenByType(ShopDisplayType.GoodsList);
				break;
			case ShopDisplayType.ExchangeGoodsList:
				if (OnExchangeListClose != null)
				{
					OnExchangeListClose(this);
					OnExchangeListClose = null;
				}
				else
					OpenByType(ShopDisplayType.ShopSelect);
				break;
			case ShopDisplayType.ShopSelect:
				// Inside the home or chat room scenes, back returns to the home top instead of
				// only closing the shop.
				if (MonoInstance<HomeScene>.isValid() || MonoInstance<ChatRoomScene>.isValid())
				{
					GameMainObject.GoToHomeTop();
				}
				else
				{
					Close();
				}
				break;
			case ShopDisplayType.BuyingHistory:
				// History goes back to the list it belongs to, chosen by the history model's
				// display type.
				switch (ShopBuyingHistoryModel.Get().DisplayType)
				{
					case BuyingHistoryType.Normal:
						OpenByType(ShopDisplayType.GoodsList);
						break;
					default:
						OpenByType(ShopDisplayType.ExchangeGoodsList);
						break;
				}
				break;
			default:
				OpenByType(ShopDisplayType.GoodsList);
				break;
		}
	}

	/// <summary>
	/// エラー文言表示
	/// </summary>
	/// <param name="id"></param>
	public void SetupSpeechBalloon(uint id)
	{
		// Replaces any queued lines with the single string for id.
		speechBalloon.TextList.Clear();
		speechBalloon.TextList.Add(StringTableHelper.GetStringData(62, id));
		OpenWnd(speechBalloon);
	}

	public static void SetupShopSpeechBalloon(uint id)
	{
		// The balloon is shown only while the shop menu is open.
		Get((wnd) =>
		{ 
			if (wnd.IsOpen())
				wnd.SetupSpeechBalloon(id);
		});
	}

	public static void Get(Action<UIShopMenu> action)
	{
		WindowManager.PerformedToCreateAndWindow<UIShopMenu>
		(
			(window) =>
			{
				action(window);
			},
			Window.WindowIndex.ShopMenu
		);
	}
}
