// Stand-in for the in-app purchase (billing) plug-in's listener component, not rebuilt here:
// it owns the plug-in object (InAppPurchase) and raises the plug-in's results as events.
// Nobody can pay on this machine, so every purchase request ends unpaid (PurchaseCancelled);
// only a test's own call (AndroidInAppPurchase.AddPurchase) can put a purchase in the store.
using System;
using UnityEngine;

public class InAppPurchaseListener : MonoBehaviour
{
	public event Action AvailableProductsLoaded;
	public event Action AvailableProductsLoadingError;
	public event Action<string> RequestPurchaseError;
	public event Action<string> PurchaseCancelled;
	public event Action<InAppPurchaseInfo> ConsumePurchaseFinished;
	public event Action<string> ConsumePurchaseError;

	AndroidInAppPurchase m_inAppPurchase;

	public AndroidInAppPurchase InAppPurchase
	{
		get
		{
			if (m_inAppPurchase == null) m_inAppPurchase = new AndroidInAppPurchase(this);
			return m_inAppPurchase;
		}
	}

	internal void RaiseAvailableProductsLoaded() { if (AvailableProductsLoaded != null) AvailableProductsLoaded(); }
	internal void RaiseAvailableProductsLoadingError() { if (AvailableProductsLoadingError != null) AvailableProductsLoadingError(); }
	internal void RaiseRequestPurchaseError(string productId) { if (RequestPurchaseError != null) RequestPurchaseError(productId); }
	internal void RaisePurchaseCancelled(string productId) { if (PurchaseCancelled != null) PurchaseCancelled(productId); }
	internal void RaiseConsumePurchaseFinished(InAppPurchaseInfo info) { if (ConsumePurchaseFinished != null) ConsumePurchaseFinished(info); }
	internal void RaiseConsumePurchaseError(string productId) { if (ConsumePurchaseError != null) ConsumePurchaseError(productId); }
}
