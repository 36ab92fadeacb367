/*
 * Response type whose only field is a RoomInfo, also named RoomInfo.
 */
using LitJson;

namespace Solleren.Griffon.Network
{
    public class InviteCharactersToRoomResponse
    {
        public RoomInfo RoomInfo;
    }
}
