/*
 * Serializable wrapper around one RoomInfo, which stays null until something assigns it.
 */
namespace Solleren.Griffon.Network
{
    [System.Serializable]
    public class GetRoomResponse
    {
        public RoomInfo RoomInfo;
    }
}
