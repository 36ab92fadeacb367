/*
 * Caches buying histories, one BuyingHistoryTypeInfo per history type and, for exchange histories,
 * per exchange type. DisplayType picks the kind shown, and for InExchange the exchange type is
 * read from ExchangeShopModel.SelectShopType at each call. Request sets DisplayType and tells the
 * matching info to fetch; each info throttles with its own timer, loads CP shop or exchange
 * history from the server, replaces BuyingList and calls the model's Refresh, which raises
 * OnChange with the currently displayed info. Reset disposes every cached info.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class ShopBuyingHistoryModel : IDisposable,IModel
	{
		public event Action<BuyingHistoryTypeInfo> OnChange;
        public List<BuyingHistoryTypeInfo> HistoryInfos { get; private set; }
        /// <summary>
        /// Together with ExchangeShopModel.SelectShopType it decides which info GetTypeInfo and
        /// Refresh use.
        /// </summary>
        public BuyingHistoryType DisplayType { get; set; }
        public EXCHANGE_TYPE DisplayExchangeType { get; set; }

		public ShopBuyingHistoryModel()
		{
            HistoryInfos = new List<BuyingHistoryTypeInfo>();
		}

		public void Dispose()
		{
			OnChange = null;
		}

		public void Refresh()
		{
			if (OnChange != null)
			{
				OnChange(GetTypeInfo());
			}
		}

		public void Save()
		{
		}

		public void Reset()
		{
            foreach (var info in HistoryInfos)
            {
                info.Dispose();
            }
            HistoryInfos.Clear();
		}

        /// <summary>
        /// A null type keeps the current DisplayType.
        /// </summary>
        public void Request(BuyingHistoryType? type)
        {
            if (type != null)
            {
                DisplayType = type.Value;
            }
            GetTypeInfo().Request();
        }

        /// <summary>
        /// Non-exchange histories are looked up with a null exchange type.
        /// </summary>
        public BuyingHistoryTypeInfo GetTypeInfo()
        {
            EXCHANGE_TYPE? exchange_type = null;
            if (DisplayType == BuyingHistoryType.InExchange)
            {
                exchange_type = ExchangeShopModel.Get().SelectShopType;
            }

            return GetTypeInfo(DisplayType, exchange_type);
        }

        /// <summary>
        /// InCp entries match on history type alone; InExchange entries also compare the nullable
        /// exchange type, so exchange types A and B get separate entries. A missing entry is
        /// created and stored, so the result is never null.
        /// </summary>
        public BuyingHistoryTypeInfo GetTypeInfo(BuyingHistoryType history_type, EXCHANGE_TYPE? exchange_type)
        {
            BuyingHistoryTypeInfo info = HistoryInfos.Find(arg => {
                if (arg.HistoryType != history_type)
                {
                    return false;
                }

                if (history_type == BuyingHistoryType.InExchange)
                {
                    if (arg.ExchangeType != exchange_type)
                    {
                        return false;
                    }
                }
                return true;
            });

            if (info == null)
            {
                info = new BuyingHistoryTypeInfo( history_type, exchange_type );
                HistoryInfos.Add(info);
            }
            
            return info;
        }

		public static ShopBuyingHistoryModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<ShopBuyingHistoryModel>("ShopBuyingHistoryModel");
		}

	}


    public class BuyingHistoryTypeInfo : IDisposable
    {
        private DateTime timeCanBeRequested = DateTime.MinValue;
        public List<ShopBuyingHistoryModelInfo> BuyingList { get; private set; }
        public BuyingHistoryType HistoryType { get; private set; }
        public EXCHANGE_TYPE? ExchangeType { get; private set; }

        /// <summary>
        /// Set in the constructor: InCp uses RequestCpHistory, InExchange uses
        /// RequestExchangeHistory.
        /// </summary>
        private Action OnRequest;

        public BuyingHistoryTypeInfo(BuyingHistoryType history_type, EXCHANGE_TYPE? exchange_type)
        {
            BuyingList = new List<ShopBuyingHistoryModelInfo>();
            HistoryType = history_type;
            switch(HistoryType)
            {
            case BuyingHistoryType.InCp:
                OnRequest = RequestCpHistory;
                break;
            case BuyingHistoryType.InExchange:
                OnRequest = RequestExchangeHistory;
                // Only InExchange infos store an exchange type; InCp infos keep null.
                ExchangeType = exchange_type;
                break;
            }

        }

        public void Dispose()
        {
            ClearShopList();
            OnRequest = null;
        }

        private void ClearShopList()
        {
            foreach (var shop in BuyingList)
            {
                shop.Dispose();
            }
            BuyingList.Clear();
        }

        public void Request()
        {
            OnRequest();
        }

        /// <summary>
        /// With UT_ShopHistory of one minute, a fetch at 10:00 means calls before 10:01 only
        /// re-raise OnChange with the cached list; the deadline is set before the server call.
        /// </summary>
        private void RequestCpHistory()
        {
            if (timeCanBeRequested > DateTime.Now)
            {
                ShopBuyingHistoryModel.Get().Refresh();
                return;
            }

            timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_ShopHistory);
            
			var webInterface = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var task = webInterface.GetShopHistoryAsync()
				.OnComplete((t) =>
				{
					UpdateBuyingHistoryList(t.Result.ShopHistories);
					CommunicationWaiting.CloseWnd();
					ShopBuyingHistoryModel.Get().Refresh();
				});
			
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
        }

        private void RequestExchangeHistory()
        {
            if (timeCanBeRequested > DateTime.Now)
            {
                ShopBuyingHistoryModel.Get().Refresh();
                return;
            }

            timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_ExchangeHistory);

            // ExchangeType holds a value for InExchange infos, since the constructor stores it for
            // that type; with no exchange data the model is refreshed without fetching.
            GriffonData.ExchangeData data = ExchangeTableHelper.GetExchangeData(ExchangeType.Value);
            if (data == null)
            {
                ShopBuyingHistoryModel.Get().Refresh();
                return;
            }

			var webInterface = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
            var task = webInterface.GetExchangeHistoryAsync(data.code)
				.OnComplete((t) =>
				{
					UpdateBuyingHistoryList(t.Result.ExchangeHistories);
					CommunicationWaiting.CloseWnd();
					ShopBuyingHistoryModel.Get().Refresh();
				});

			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// Replaces the whole list with the server response; both CP and exchange history responses
        /// arrive as ShopHistory lists.
        /// </summary>
        private void UpdateBuyingHistoryList(List<ShopHistory> infos)
        {
            BuyingList.Clear();

            foreach (var item in infos)
            {
                ShopBuyingHistoryModelInfo blistInfo = new ShopBuyingHistoryModelInfo();
                blistInfo.UpdateInfo(item);
                BuyingList.Add(blistInfo);
            }
        }
    }

}
