// Stand-in for the in-app purchase plug-in's store object (the device's billing service, not
// rebuilt here). The store carries the products the game asks for, at no store price (it has no
// price list: "0"); a purchase request ends unpaid; the purchases it holds are only those a test's
// own AddPurchase call put there. Pending purchases are handed to the provision action, and a
// consume removes one.
using System;
using System.Collections.Generic;
using System.Linq;

public class AndroidInAppPurchase
{
	readonly InAppPurchaseListener m_listener;
	readonly List<InAppPurchaseInfo> m_purchases = new List<InAppPurchaseInfo>();
	Action<InAppPurchaseInfo> m_provisionAction;

	public Dictionary<string, ProductDetail> AvailableProducts { get; private set; }

	internal AndroidInAppPurchase(InAppPurchaseListener listener)
	{
		m_listener = listener;
		AvailableProducts = new Dictionary<string, ProductDetail>();
	}

	public void GetAvailableProducts(List<string> productIds)
	{
		if (productIds == null)
		{
			m_listener.RaiseAvailableProductsLoadingError();
			return;
		}
		AvailableProducts.Clear();
		foreach (string id in productIds.Distinct()) AvailableProducts[id] = new ProductDetail(id, "0");
		m_listener.RaiseAvailableProductsLoaded();
	}

	/// <summary>Nobody can pay here: the request ends as a cancelled, unpaid purchase.</summary>
	public void RequestBilling(string productId, float price, string developerPayload)
	{
		if (!AvailableProducts.ContainsKey(productId)) m_listener.RaiseRequestPurchaseError(productId);
		else m_listener.RaisePurchaseCancelled(productId);
	}

	public void SetupProvisionAction(Action<InAppPurchaseInfo> provisionAction)
	{
		m_provisionAction = provisionAction;
	}

	/// <summary>Hands each purchase the store holds to the provision action.</summary>
	public void CheckForPendingPurchase()
	{
		if (m_provisionAction == null) return;
		foreach (InAppPurchaseInfo info in m_purchases.ToList()) m_provisionAction(info);
	}

	public void ConsumePurchase(string productId)
	{
		InAppPurchaseInfo info = m_purchases.FirstOrDefault(p => p.ProductId == productId);
		if (info == null)
		{
			m_listener.RaiseConsumePurchaseError(productId);
			return;
		}
		m_purchases.Remove(info);
		m_listener.RaiseConsumePurchaseFinished(info);
	}

	/// <summary>The signature the store gave the held purchase of this product ("" when none).</summary>
	public string GetPurchaseSignature(string productId)
	{
		InAppPurchaseInfo info = m_purchases.FirstOrDefault(p => p.ProductId == productId);
		return info != null && info.Signature != null ? info.Signature : string.Empty;
	}

	/// <summary>For tests only: puts a purchase in the store. Nothing in the game calls this.</summary>
	public void AddPurchase(InAppPurchaseInfo info)
	{
		m_purchases.Add(info);
	}
}
