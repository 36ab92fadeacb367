/*
 * Shows the shop selection screen. On open it shows the user's Cp and two stacked item counts,
 * lays out the button row again and resets the drag panel. After opening, a pending entry talk
 * shows one balloon line and clears its flag. Each button goes through UIShopMenu.Get to switch
 * the menu's display. The Cp shop button sets a back callback that returns here, and the exchange
 * buttons read their shop type from a UIShopExchangeType on the pressed object.
 */
using UnityEngine;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIShopSelect : WindowBase
{
	/// <summary>
	/// Cp所持数
	/// </summary>
	[SerializeField]
	private UILabel cpLabel;

	/// <summary>
	/// ギルドコイン所持数
	/// </summary>
	[SerializeField]
	private UILabel guildCoinLabel;

	/// <summary>
	/// 月夜のダイヤ
	/// </summary>
	[SerializeField]
	private UILabel diamondLabel;

	[SerializeField]
	private UILineUp shopButtonRoot;

	[SerializeField]
	private UIDraggablePanel shopButtonDragPanel;

	public override void Open()
	{
		base.Open();

		UpdateDisplay();
		RepositionLineup();
	}

	protected override void Opened()
	{
		base.Opened();

		// EnterTalk is cleared after use, so the greeting appears once each time the flag is set.
		if (ShopModel.Get().EnterTalk)
		{
			UIShopMenu.SetupShopSpeechBalloon(3000);
			ShopModel.Get().EnterTalk = false;
		}
	}

	public override void Close()
	{
		base.Close();
	}

	private void RepositionLineup()
	{
		shopButtonRoot.Reposition();
		UIUtility.ResetPanelPosition(shopButtonDragPanel.panel);
	}

	private void UpdateDisplay()
	{
		cpLabel.text = UserInfoModel.Get().Cp.ToString();
		guildCoinLabel.text = StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.GUILD_COIN).Count.ToString();
		diamondLabel.text = StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.PREMIUM_STONE_PAID).Count.ToString();
	}

	private void OnGoToShop()
	{
		UIShopMenu.Get((obj) => obj.OpenByType(UIShopMenu.ShopDisplayType.GoodsList));
	}
	
	private void OnGoToCpShop()
	{
		UIShopMenu.Get
		(obj => {
			// Without this callback, back from the Cp list would fall through to the goods list.
			obj.OnCpShopListClose = (_shop) => { obj.OpenByType(UIShopMenu.ShopDisplayType.ShopSelect); };
			obj.OpenByType(UIShopMenu.ShopDisplayType.CpList);
		});
	}

	private void OnGoToExchangeShop(GameObject buttonObject)
	{
		UIShopExchangeType exchange_setting = buttonObject.GetComponent<UIShopExchangeType>();
		// Logs and stops when the pressed button has no exchange type setting.
		if(exchange_setting == null)
		{
			Logger.Error("Error OnGoToExchangeShop : UIShopExchangeType script not found");
			return;
		}

		UIShopMenu.Get(
			obj => {
				// The model's shop type is set before the exchange list is opened.
				ExchangeShopModel.Get().SelectShopType = exchange_setting.ExchangeType;
				obj.OpenByType(UIShopMenu.ShopDisplayType.ExchangeGoodsList);
			});
	}
}
