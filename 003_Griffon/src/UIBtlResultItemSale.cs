using System;
using Griffon.mission_protocol;

/// <summary>
/// Asks whether to sell the dropped equipment the result loot window picked. Selling sends
/// request_sell_result_item and tells the caller true, so the result window closes; cancelling
/// tells it false, so it stays and unlocks its buttons.
/// </summary>
public class UIBtlResultItemSale : WindowBase
{
	private equip_item_struct[] saleItems;
	private Action<bool> onSaleClose;

	public void Setup(equip_item_struct[] items, Action<bool> onClose)
	{
		saleItems = items;
		onSaleClose = onClose;
	}

	private void OnClickSale()
	{
		// Nothing picked leaves nothing to send; the window then closes as on cancel.
		bool isSale = saleItems != null && saleItems.Length > 0;
		if (isSale)
		{
			NetworkManager.SenderCL(sender => sender.request_sell_result_item(saleItems));
		}
		CloseWith(isSale);
	}

	private void OnClickCancel()
	{
		CloseWith(false);
	}

	private void CloseWith(bool isSaleClose)
	{
		Close();
		if (onSaleClose != null)
		{
			onSaleClose(isSaleClose);
		}
	}
}
