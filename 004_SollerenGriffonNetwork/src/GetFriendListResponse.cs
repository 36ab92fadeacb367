using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetFriendListResponse
	/// </summary>
	public class GetFriendListResponse
	{
        /// <summary>
        /// フレンド情報のリスト
        /// </summary>
		public List<FriendInfo> FriendInfos;
	}
}
