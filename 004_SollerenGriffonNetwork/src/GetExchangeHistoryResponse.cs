using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetExchangeHistoryResponse
	/// </summary>
	public class GetExchangeHistoryResponse
	{
        /// <summary>
        /// 取引所売買履歴情報のリスト
        /// </summary>
		public List<ShopHistory> ExchangeHistories;
	}
}
