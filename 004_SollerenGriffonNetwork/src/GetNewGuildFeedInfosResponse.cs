using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetNewGuildFeedInfosResponse
	/// </summary>
	public class GetNewGuildFeedInfosResponse
	{
        /// <summary>
        /// フィード情報のリスト
        /// </summary>
		public List<FeedInfo> FeedInfos;
	}
}
