using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetReceivedMailInfosResponse
	/// </summary>
	public class GetReceivedMailInfosResponse
	{
        /// <summary>
        /// メール情報のリスト
        /// </summary>
		public List<ReceivedMailInfo> ReceivedMailInfos;

        /// <summary>
        /// アイテム情報のリスト
        /// </summary>
		public List<ItemInfo> ItemInfos;
	}
}
