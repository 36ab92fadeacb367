/*
 * Keeps the list of purchasable CP items and drives the in-app billing flow for them. Request asks
 * the server for billing product ids and passes them to the store through InAppPurchaseListener,
 * and AvailableProductsLoaded then builds ShopItemList from the store products that have an
 * available billing table entry. BuyCP and CheckForPendingPurchase start store purchases, and the
 * store calls back into the provision action registered by the constructor, which sends the
 * receipt and signature to the server and, on success, queues a consume call. Consume calls run
 * one at a time through the static consumeActions queue, advanced by ConsumePurchaseFinished and
 * dropped by ConsumePurchaseError. The static previousCP and displayConsumeFeedback carry the
 * pre-purchase CP and the one-dialog-per-purchase rule across these asynchronous callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Solleren.Griffon.Network;
using UnityEngine;
using GriffonData;

namespace Griffon.Models
{
    public class CPShopModel : IDisposable,IModel
    {
        /// <summary>
        /// Raised by Refresh with the model itself as the argument; Dispose clears every
        /// subscriber.
        /// </summary>
        public event Action<CPShopModel> OnChange;
        public List<CPShopModelInfo> ShopItemList { get; private set; }
        /// <summary>
        /// Set true when the user accepts the confirmation dialog in
        /// CheckPendingStoneTransferThisWorld; while true, later provisions run without asking
        /// again.
        /// </summary>
        public static bool IsAgreeTransferThisWorld { get; set; }
		/// <summary>
		/// Earliest time at which Request contacts the server again; MinValue makes the next
		/// Request fetch.
		/// </summary>
		private DateTime timeCanBeRequested = DateTime.MinValue;

		/// <summary>
		/// CP captured just before a purchase or pending check starts, shown next to the new CP in
		/// the success dialog.
		/// </summary>
		private static int previousCP;
		/// <summary>
		/// Set true when a purchase starts; the first consume success or error shows its dialog and
		/// sets it false, so several consumes from one purchase flow show a single dialog.
		/// </summary>
		private static bool displayConsumeFeedback = true;
        /// <summary>
        /// Null while no consume is running; otherwise the head is the consume in flight and the
        /// rest wait their turn.
        /// </summary>
        private static Queue<Action> consumeActions;

        public CPShopModel()
        {
            ShopItemList = new List<CPShopModelInfo>();
            
            // Each handler added here must be removed in Dispose from the same component, or the
            // listener would keep calling a disposed model.
            InAppPurchaseListener listener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();
            listener.AvailableProductsLoaded += AvailableProductsLoaded;
            listener.AvailableProductsLoadingError += AvailableProductsLoadingError;
            listener.RequestPurchaseError += RequestPurchaseError;
            listener.ConsumePurchaseFinished += ConsumePurchaseFinished;
            listener.ConsumePurchaseError += ConsumePurchaseError;
            listener.PurchaseCancelled += PurchaseCancelled;

            // Registers the provision delegate with the store each time a model is constructed.
            SetupProvisionAction();
        }
        
        public void Dispose()
        {
            OnChange = null;
            InAppPurchaseListener listener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();
            listener.AvailableProductsLoaded -= AvailableProductsLoaded;
            listener.AvailableProductsLoadingError -= AvailableProductsLoadingError;
            listener.RequestPurchaseError -= RequestPurchaseError;
            listener.ConsumePurchaseFinished -= ConsumePurchaseFinished;
            listener.ConsumePurchaseError -= ConsumePurchaseError;
            listener.PurchaseCancelled -= PurchaseCancelled;
		}

        public void Refresh()
        {
            if (OnChange != null)
            {
                OnChange(this);
            }
        }

        public void Save()
        {
        }

        /// <summary>
        /// Clears only the throttle, so the next Request goes to the server; ShopItemList stays as
        /// it is until that response arrives.
        /// </summary>
        public void Reset()
        {
			timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// Throttled: with UT_CPShop of five minutes, a fetch at 10:00 sets the deadline to 10:05,
        /// and a call at 10:02 only raises OnChange. An empty list always triggers a fetch, even
        /// inside the window.
        /// </summary>
        public void Request()
        {
            if (timeCanBeRequested > DateTime.Now && ShopItemList.Count != 0)
            {
                Refresh();
                return;
            }
            timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_CPShop);

			var webInterface = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var inAppPurchaseListener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();
			var task = webInterface.GetAvailableBillingsForAndroidAsync()
				.OnComplete((t) =>
				{
					// The list is cleared when the response arrives, so old items stay visible
					// while the request is pending.
					ShopItemList.Clear();
					CommunicationWaiting.CloseWnd();
					// On success the ids go to the store; the items arrive later through
					// AvailableProductsLoaded or AvailableProductsLoadingError.
					if (t.Error == null && inAppPurchaseListener != null)
					{
						inAppPurchaseListener.InAppPurchase.GetAvailableProducts(t.Result.ProductIds);
					}
					else
					{
						GetBillingItemsError();
					}
				});

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
        }

        public static CPShopModel Get()
        {
			return SingletonClass<Database>.GetInstance().GetModel<CPShopModel>("CPShopModel");
        }

        /// <summary>
        /// Returns null when no item has that ID.
        /// </summary>
        public CPShopModelInfo GetCpShopInfo(int id)
        {
            return ShopItemList.Find(obj => obj.ID == id);
        }

        /// <summary>
        /// Does nothing when the item id is unknown or the listener is missing; the purchase
        /// outcome arrives through the provision action and the listener events, not through a
        /// return value.
        /// </summary>
        public static void BuyCP(int itemId, Action<string> OnComplete)
        {
            CPShopModel model = CPShopModel.Get();
            var info = model.GetCpShopInfo(itemId);

            if (info != null)
            {
				var inAppPurchaseListener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();
                if (inAppPurchaseListener != null)
                {
                    CommunicationWaiting.OpenWnd();
					displayConsumeFeedback = true;
					previousCP = UserInfoModel.Get ().Cp;
					inAppPurchaseListener.InAppPurchase.RequestBilling(info.ProductID, info.Price, UserInfoModel.Get ().Id.ToString());
                }
            }
        }

        /// <summary>
        /// Runs only while checkPendingPurchase is true; it becomes false after a consume finishes
        /// and true again after a consume error.
        /// </summary>
        public void CheckForPendingPurchase()
        {
            InAppPurchaseListener inAppPurchaseListener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();
            if (inAppPurchaseListener != null && checkPendingPurchase)
            {
				displayConsumeFeedback = true;
				previousCP = UserInfoModel.Get ().Cp;
				inAppPurchaseListener.InAppPurchase.CheckForPendingPurchase();
            }
        }

        #region valid events

        /// <summary>
        /// IDs continue from the current count, which is normally zero because Request cleared the
        /// list. Products are sorted by parsed price, and those without billing data or marked
        /// unavailable are skipped without using an ID; for example prices $4.99, $0.99 and $1.99
        /// get IDs 2, 0 and 1.
        /// </summary>
        void AvailableProductsLoaded()
        {
            InAppPurchaseListener inAppPurchaseListener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();

            int id = ShopItemList.Count();

            IEnumerable<ProductDetail> products = inAppPurchaseListener.InAppPurchase.AvailableProducts.Values.OrderBy(ord => CPShopModel.ParseCurrencyString(ord.Price));

            foreach (var prod in products)
            {
                BillingDataBase billingData = null;
                billingData = DatabaseAsset.GetInstance().GetAndroidBillingData(prod.ProductId);
                if (billingData != null)
                {
					if (billingData.available)
					{
						ShopItemList.Add(
							new CPShopModelInfo(
								id++,
								prod.ProductId,
								billingData.cp,
								billingData.price,
								billingData.bonus_cp,
								billingData.diamond,
								billingData.comment)
						);
					}
                }
            }

            this.Refresh();
            CommunicationWaiting.CloseWnd();
        }

        /// <summary>
        /// Only digits and dots survive the regex: "$4.99" becomes 4.99 and "¥1,200" becomes 1200;
        /// an input with no digits leaves an empty string, which decimal.Parse rejects with a
        /// FormatException.
        /// </summary>
        public static decimal ParseCurrencyString(string input)
        {
            // Basically remove anything that's not numeric, and let decimal.parse handle the currency symbol.
            return decimal.Parse(Regex.Replace(input, @"[^\d.]", string.Empty));
        }

        #endregion

        #region Provisioning

		/// <summary>
		/// Not logged in: returns without running OnTransfer, so nothing is provisioned.
		/// User-controlled payment or an earlier agreement runs it at once. If another common
		/// dialog is open it also returns; otherwise an OK/Cancel dialog asks, where OK records the
		/// agreement and transfers and Cancel does nothing.
		/// </summary>
		private static void CheckPendingStoneTransferThisWorld(bool IsUserControllPayment, Action OnTransfer)
        {
            if (AccountModel.Get ().IsLogged == false)
            {
				return;
            }
			else if (IsUserControllPayment || IsAgreeTransferThisWorld)
            {
				OnTransfer.Invoke();
				return;
            }
            else if (CommonDialog.IsCommonDialogOpened())
            {
                return;
            }
            
            CommonDialog.Open_OkCancel(
                StringTableHelper.GetStringData(62u, 20000u), 
                delegate() {
                    IsAgreeTransferThisWorld = true;
					OnTransfer.Invoke();
                }, 
                null);
        }

        private static void SetupProvisionAction()
        {
            InAppPurchaseListener inAppPurchaseListener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();

			Action<InAppPurchaseInfo> provisionAction = null;
			provisionAction = delegate(InAppPurchaseInfo p) {
                
                CheckPendingStoneTransferThisWorld(p.IsUserControllPayment,
                    delegate
                    {
						// The signature is read from the Android store per product and sent with
						// the original JSON as one-element lists.
						p.Signature = (inAppPurchaseListener.InAppPurchase as AndroidInAppPurchase).GetPurchaseSignature(p.ProductId);
						string OriginalJson = p.OriginalJson;
						string purchaseSignature = p.Signature;
						
						var webInterface = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
						var task = webInterface.ProvisionForAndroidAsync(
							new List<string>() { OriginalJson },
							new List<string>() { purchaseSignature })
								.OnComplete((t) =>
								{
									// Success needs no error, user info and at least one purchase
									// token; anything else shows the provision error instead of
									// consuming.
									if (t.Error == null && t.Result.UserInfo != null && t.Result.PurchaseTokens != null && t.Result.PurchaseTokens.Count > 0)
									{
										ConsumePurchase(p.ProductId, t.Result.UserInfo);
										Analytics.GetInstance().NotifyPurchase(p.ProductId, p.OrderId);
									}
									else
									{
										DisplayProvisionError();
									}
								});
						Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
                    });
			};

			inAppPurchaseListener.InAppPurchase.SetupProvisionAction(provisionAction);
        }

		/// <summary>
		/// User info is updated first so the success dialog reads the new CP. Example: two
		/// provisions succeed in a row; the first creates the queue and runs consume A, the second
		/// only enqueues B; when A finishes, ConsumePurchaseFinished dequeues it and runs B, and
		/// when B finishes the queue is set to null and the waiting window closes.
		/// </summary>
		private static void ConsumePurchase(string id, UserInfo userInfo)
        {
            InAppPurchaseListener inAppPurchaseListener = GameMainObject.GetInstance().GetComponent<InAppPurchaseListener>();
            
            UserInfoModel.UpdateFromOutside(userInfo);
            
			if(displayConsumeFeedback)
			{
				BuyCPSuccessfulDialog();
				displayConsumeFeedback = false;
			}
            
			// True only when no consume is in flight, which is the one case where the new head
			// must be started here.
			var addConsume = consumeActions == null;
            if (consumeActions == null)
            {
                consumeActions = new Queue<Action>();
            }
            
			consumeActions.Enqueue(() => inAppPurchaseListener.InAppPurchase.ConsumePurchase(id));
            if (addConsume && consumeActions.Count > 0)
            {
                Action consumeAction = consumeActions.Peek();
                consumeAction();
            }
        }

        /// <summary>
        /// Gates CheckForPendingPurchase.
        /// </summary>
        private bool checkPendingPurchase = true;
        void PurchaseCancelled(string productId)
        {
            CommunicationWaiting.CloseWnd();
        }
        void AvailableProductsLoadingError()
        {
            GetBillingItemsError();
        }

        void ConsumePurchaseFinished(InAppPurchaseInfo inAppPurchaseInfo)
        {
			// Callbacks with no queue, such as after a consume error, are ignored.
			if (consumeActions == null)
			{
				return;
			}

            if (consumeActions.Count > 0)
            {
                consumeActions.Dequeue();
            }
            if (consumeActions.Count > 0)
            {
                Action consume = consumeActions.Peek();
                consume();
            }
            else
            {
				consumeActions = null;
				CommunicationWaiting.CloseWnd();
            }

            checkPendingPurchase = false;
        }

        /// <summary>
        /// Shows the error once, removes the failed product from the list and notifies listeners;
        /// SingleOrDefault throws if two items share the product id.
        /// </summary>
        void ConsumePurchaseError(string productId)
        {
            if (displayConsumeFeedback)
            {
                DisplayProvisionError();
				displayConsumeFeedback = false;
            }

            var item = ShopItemList.Where(itm => itm.ProductID == productId).SingleOrDefault();
            if (item != null)
            {
                ShopItemList.Remove(item);
                Refresh();
            }

            // Queued consumes that had not started are dropped, and the next ConsumePurchase
            // starts a fresh queue.
            if (consumeActions != null)
            {
                consumeActions.Clear();
                consumeActions = null;
            }

            checkPendingPurchase = true;
            CommunicationWaiting.CloseWnd();
        }

        void RequestPurchaseError(string productId)
        {
            CommunicationWaiting.CloseWnd();
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(62u, 11000u), null);
        }

        private static void DisplayProvisionError()
        {
            CommunicationWaiting.CloseWnd();
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(62u, 11001u), null);
        }

        private void GetBillingItemsError()
        {
            CommunicationWaiting.CloseWnd();
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(62u, 11002u), null);
        }

		/// <summary>
		/// The message is formatted with the CP before and after, for example 100 and 600.
		/// </summary>
		private static void BuyCPSuccessfulDialog()
        {
            CommunicationWaiting.CloseWnd();
			CommonDialog.Open_Ok(string.Format(StringTableHelper.GetStringData(62u, 11003u), previousCP, UserInfoModel.Get().Cp), null);
        }

        #endregion
        
    }
}
