/*
 * Base class for shop list rows. SetItemBase records the shop item ID and remaining stock, and the
 * count and present buttons pass the row itself to callbacks that the owning list assigns.
 * OnDestroy drops those callbacks, and the SetItem overloads do nothing here so each row kind can
 * override them.
 */
using UnityEngine;
using Griffon.Models;
using System;
using Solleren.Griffon.Network;

public class UIShopGoodsListItemBase : UIListItemBase
{
	public Action<UIShopGoodsListItemBase> OnCountSelect;

	public Action<UIShopGoodsListItemBase> OnPresentSelect;

	public int ShopItemID { get; private set; }

	public int? RemainingNumber { get; private set; }

	public int SelectCount { get; protected set; }

	public override void Open()
	{
		base.Open();
	}

	protected override void OnDestroy()
	{
		OnCountSelect = null;
		OnPresentSelect = null;
		base.OnDestroy();
	}

	public virtual void SetItem(ShopModelInfo info) { }

	public virtual void SetItem(STACKED_ITEM_CODE item_code, ExchangeShopModelInfo info) { }

	protected void SetItemBase(ShopModelInfoBase info)
	{
		ShopItemID = info.ID;
		RemainingNumber = info.RemainingNumber;
	}

	/// <summary>
	/// Does nothing when no callback is assigned; the present button handler below follows the same
	/// rule.
	/// </summary>
	private void OnBtnCountSelect(GameObject gameobject)
	{
		if (OnCountSelect != null)
		{
			OnCountSelect(this);
		}
	}

	private void OnBtnPresent(GameObject gameobject)
	{
		if (OnPresentSelect != null)
		{
			OnPresentSelect(this);
		}
	}
}
