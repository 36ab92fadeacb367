/*
 * Holds exchange shop items, keeping one ExchangeTypeInfo per EXCHANGE_TYPE, created on first
 * lookup. ExchangeTypeInfo.Request fetches stock for its type's exchange code at most once per
 * interval, rebuilds its item list by joining the stock with the exchange content table, then
 * calls OnComplete and the model's Refresh, which raises OnChange with the selected type's info.
 * ExchangeItem sends one exchange, applies the returned user, stacked item and inventory updates,
 * and updates that item's stock. Reset disposes every type info so the next lookups start empty
 * and unthrottled.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;

namespace Griffon.Models
{
	public class ExchangeShopModel : IDisposable,IModel
	{
		public event Action<ExchangeTypeInfo> OnChange;

        /// <summary>
        /// Filled lazily by GetTypeInfo and kept sorted by enum key.
        /// </summary>
        public SortedList<EXCHANGE_TYPE, ExchangeTypeInfo> ExchangeInfos { get; private set; }
        /// <summary>
        /// Read by the parameterless GetInfo, GetTypeInfo and Refresh, and by
        /// ShopBuyingHistoryModel to pick the exchange history.
        /// </summary>
        public EXCHANGE_TYPE SelectShopType { get; set; }

		public ExchangeShopModel()
		{
			ExchangeInfos = new SortedList<EXCHANGE_TYPE, ExchangeTypeInfo>();
		}

		public void Dispose()
		{
			OnChange = null;
		}

		public void Refresh()
		{
			if (OnChange != null)
			{
				// Always reports the selected type, even when the fetch that triggered it was for
				// another type.
				OnChange(GetTypeInfo());
			}
		}

		public void Save()
		{
		}

		public void Reset()
		{
            foreach (var info in ExchangeInfos)
            {
                info.Value.Dispose();
            }
            ExchangeInfos.Clear();
		}

        public ExchangeShopModelInfo GetInfo(int shop_item_id)
        {
            return GetInfo(SelectShopType, shop_item_id);
        }
        
        /// <summary>
        /// Returns null when no item has that ID; creates the type entry if it does not exist yet.
        /// </summary>
        public ExchangeShopModelInfo GetInfo(EXCHANGE_TYPE type, int shop_item_id)
        {
            return GetTypeInfo(type).ShopItemList.Find(obj => shop_item_id == obj.ID);
        }

        public ExchangeTypeInfo GetTypeInfo()
        {
            return GetTypeInfo(SelectShopType);
        }

        /// <summary>
        /// Never returns null: a type not seen before gets a new, empty entry that is stored for
        /// later calls.
        /// </summary>
        public ExchangeTypeInfo GetTypeInfo(EXCHANGE_TYPE type)
        {
            ExchangeTypeInfo typeInfo = null;
            if (!ExchangeInfos.TryGetValue(type, out typeInfo))
            {
                typeInfo = new ExchangeTypeInfo(type);
                ExchangeInfos.Add(type, typeInfo);
            }

            return typeInfo;
        }

		public static ExchangeShopModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<ExchangeShopModel>("ExchangeShopModel");
		}

	}

    public class ExchangeTypeInfo : IDisposable
    {
        private DateTime timeCanBeRequested = DateTime.MinValue;
        public List<ExchangeShopModelInfo> ShopItemList { get; private set; }
        public EXCHANGE_TYPE ExchangeType { get; private set; }
        /// <summary>
        /// Only EXCHANGE_REWARD keeps items whose stock is zero or less.
        /// </summary>
        public bool IsDisplayOnStockZero { get; private set; }

        public ExchangeTypeInfo(EXCHANGE_TYPE type)
        {
            ShopItemList = new List<ExchangeShopModelInfo>();
            ExchangeType = type;
            IsDisplayOnStockZero = (type == EXCHANGE_TYPE.EXCHANGE_REWARD);
        }

        public void Dispose()
        {
            ClearShopList();
        }

        private void ClearShopList()
        {
            foreach (var shop in ShopItemList)
            {
                shop.Dispose();
            }
            ShopItemList.Clear();
        }

        /// <summary>
        /// Inside the interval the cached list is reused and OnComplete and Refresh run at once.
        /// The deadline is set before the fetch. When the type has no exchange data, only
        /// ShopBuyingHistoryModel is refreshed and OnComplete is not called.
        /// </summary>
        public void Request(Action<ExchangeTypeInfo> OnComplete)
        {
            if (timeCanBeRequested > DateTime.Now)
            {
                if (OnComplete != null)
                {
                    OnComplete(this);
                }
                ExchangeShopModel.Get().Refresh();
                return;
            }
            timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_ExchangeStockInfos);

            ExchangeData data = ExchangeTableHelper.GetExchangeData(ExchangeType);
            if( data == null )
            {
                ShopBuyingHistoryModel.Get().Refresh();
                return;
            }
            
			var webInterface = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var task = webInterface.GetExchangeStockInfosAsync(data.code)
				.OnComplete((t) =>
				{
					// An incomplete task leaves the list unchanged and calls neither OnComplete
					// nor Refresh.
					if (!t.IsCompleted) return;

					UpdateShopListAll(t.Result.StockInfos);
					CommunicationWaiting.CloseWnd();
					if (OnComplete != null)
					{
						OnComplete(this);
					}
					ExchangeShopModel.Get().Refresh();
				});
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// Old items are disposed first, so a null list leaves the type empty. A null stock counts
        /// as available and is kept; for non-reward types stock 0 is dropped and stock 3 kept.
        /// Codes missing from the content table are skipped.
        /// </summary>
        public void UpdateShopListAll(List<StockInfo> list)
        {
            ClearShopList();

            if (list == null)
            {
                return;
            }

            ExchangeContentTableInfoList table_list = ExchangeTableHelper.GetExchangeContentTableList(ExchangeType);
            foreach (var info in list)
            {
                if (!IsDisplayOnStockZero)
                {
                    if (info.Stock != null && !(info.Stock > 0))
                    {
                        continue;
                    }
                }
                
                ExchangeContentTableInfo exchange_info = null;
                if (!table_list.Infos.TryGetValue((int)info.Code, out exchange_info))
                {
                    continue;
                }

                ExchangeShopModelInfo shop = new ExchangeShopModelInfo(ExchangeType);
                shop.UpdateInfo(exchange_info, info);
                ShopItemList.Add(shop);
            }

        }

        /// <summary>
        /// Unknown codes and null info are ignored; an item with nothing remaining is removed even
        /// for EXCHANGE_REWARD, unlike UpdateShopListAll.
        /// </summary>
        public void UpdateStockInfo(StockInfo info)
        {
            if (info == null)
            {
                return;
            }
            ExchangeShopModelInfo shop = ShopItemList.Find(obj => obj.ID == info.Code);
            if (shop == null)
            {
                return;
            }
            
            shop.UpdateStock(info);

            if (!shop.IsRemaining())
            {
                ShopItemList.Remove(shop);
            }
        }

        /// <summary>
        /// Applies user, stacked item and inventory updates before the stock update, then shows any
        /// server message and calls OnComplete; it does not call Refresh itself.
        /// </summary>
        public void ExchangeItem(int code, Action<ExchangeTypeInfo> OnComplete)
        {
			var webInterface = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			// The result is used only when the task completed; on a failure the network error
			// handler closes the waiting window.
			var task = webInterface.ExchangeItemAsync((int)code)
				.OnComplete((t) =>
				{
					if (!t.IsCompleted) return;
					UserInfoModel.UpdateFromOutside(t.Result.UserInfo);
					StackItemModel.UpdateFromOutside(t.Result.StackedItemInfos);
					ItemInventoryModel.Get().AddItemList(t.Result.ExchangedItemInfos);
					CommunicationWaiting.CloseWnd();
					
					UpdateStockInfo(t.Result.StockInfo);

					if (!string.IsNullOrEmpty(t.Result.Message))
					{
						CommonDialog.Open_Ok(t.Result.Message, null);
					}

					if (OnComplete != null)
					{
						OnComplete(this);
					}
				});
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
        }
    }
}
