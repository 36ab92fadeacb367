using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetFeedInfosResponse
	/// </summary>
	public class GetFeedInfosResponse
	{
        /// <summary>
        /// フィード情報のリスト
        /// </summary>
		public List<FeedInfo> FeedInfos;
	}
}
