using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetQuestsResponse
	/// </summary>
	public class GetQuestsResponse
	{
        /// <summary>
        /// クエスト情報のリスト
        /// </summary>
		public List<QuestInfo> QuestInfos;
	}
}
