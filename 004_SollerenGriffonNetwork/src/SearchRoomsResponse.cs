/*
 * Carries the list of RoomInfo entries returned by a room search.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SearchRoomsResponse
    {
        public List<RoomInfo> RoomInfos;
    }
}
