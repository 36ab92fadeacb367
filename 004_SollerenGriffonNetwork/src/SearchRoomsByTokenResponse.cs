/*
 * Carries the single RoomInfo returned when searching rooms by token.
 */
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SearchRoomsByTokenResponse
    {
        public RoomInfo RoomInfo;
    }
}
