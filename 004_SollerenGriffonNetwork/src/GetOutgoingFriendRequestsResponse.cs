using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetOutgoingFriendRequestsResponse
	/// </summary>
	public class GetOutgoingFriendRequestsResponse
	{
        /// <summary>
        /// フレンド情報のリスト
        /// </summary>
		public List<FriendInfo> FriendInfos;
	}
}
