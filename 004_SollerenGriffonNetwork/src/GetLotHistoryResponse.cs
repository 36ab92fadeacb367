using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetLotHistoryResponse
	/// </summary>
	public class GetLotHistoryResponse
	{
        /// <summary>
        /// ガチャ履歴情報のリスト
        /// </summary>
		public List<LotHistory> LotHistories;
	}
}
