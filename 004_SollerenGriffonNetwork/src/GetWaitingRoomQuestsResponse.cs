using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetWaitingRoomQuestsResponse
	/// </summary>
	public class GetWaitingRoomQuestsResponse
	{
        /// <summary>
        /// クエスト情報のリスト
        /// </summary>
		public List<QuestInfo> QuestInfos;
	}
}
