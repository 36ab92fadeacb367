using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetExchangeStockInfosResponse
	/// </summary>
	public class GetExchangeStockInfosResponse
	{
        /// <summary>
        /// 取引所取引情報のリスト
        /// </summary>
		public List<StockInfo> StockInfos;
	}
}
