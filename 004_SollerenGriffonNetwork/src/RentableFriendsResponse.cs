/*
 * Holds a list of FriendInfo entries, null until something assigns it.
 */
namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;
	using LitJson;

	#pragma warning disable 414

	public class RentableFriendsResponse {
		public List<FriendInfo> FriendInfos;
	}
}
