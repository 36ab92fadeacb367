using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetInventoryResponse
	/// </summary>
	public class GetInventoryResponse
	{
        /// <summary>
        /// アイテム情報のリスト
        /// </summary>
		public List<ItemInfo> ItemInfos;
	}
}
