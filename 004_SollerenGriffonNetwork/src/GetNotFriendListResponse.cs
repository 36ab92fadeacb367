using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetNotFriendListResponse
	/// </summary>
	public class GetNotFriendListResponse
	{
        /// <summary>
        /// フレンド情報のリスト
        /// </summary>
		public List<FriendInfo> FriendInfos;
	}
}
