/*
 * Carries the FriendInfo entries returned by a friend search.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SearchForFriendsResponse
    {
        public List<FriendInfo> FriendInfos;
    }
}
