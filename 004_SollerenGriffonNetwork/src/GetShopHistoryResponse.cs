using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetShopHistoryResponse
	/// </summary>
	public class GetShopHistoryResponse
	{
        /// <summary>
        /// ショップ売買履歴情報のリスト
        /// </summary>
		public List<ShopHistory> ShopHistories;
	}
}
