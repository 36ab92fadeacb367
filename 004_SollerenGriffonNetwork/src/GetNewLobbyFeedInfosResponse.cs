using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetNewLobbyFeedInfosResponse
	/// </summary>
	public class GetNewLobbyFeedInfosResponse
	{
        /// <summary>
        /// フィード情報のリスト
        /// </summary>
		public List<FeedInfo> FeedInfos;
	}
}
