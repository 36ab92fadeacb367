/*
 * Groups user data, a stacked item list and stock data; all three fields start null.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network {
	public class BuyItemResponse {
		public UserInfo UserInfo;
		public List<StackedItemInfo> StackeItemInfos;
		public StockInfo StockInfo;
	}
}
