using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetIncomingFriendRequestsResponse
	/// </summary>
	public class GetIncomingFriendRequestsResponse
	{
        /// <summary>
        /// フレンド情報のリスト
        /// </summary>
		public List<FriendInfo> FriendInfos;
	}
}
