using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetStockInfosResponse
	/// </summary>
	public class GetStockInfosResponse
	{
        /// <summary>
        /// 取引所取引情報のリスト
        /// </summary>
		public List<StockInfo> StockInfos;
	}
}
