using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetAcceptableQuestsResponse
	/// </summary>
	public class GetAcceptableQuestsResponse
	{
        /// <summary>
        /// クエスト情報のリスト
        /// </summary>
		public List<QuestInfo> QuestInfos;
	}
}
