using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSharedLotHistoryResponse
	/// </summary>
	public class GetSharedLotHistoryResponse
	{
        /// <summary>
        /// ガチャ履歴情報のリスト
        /// </summary>
		public List<SharedLotHistory> SharedLotHistories;
	}
}
