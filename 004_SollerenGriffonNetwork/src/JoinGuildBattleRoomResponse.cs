/*
 * Plain holder for one public RoomInfo field, with no logic of its own.
 */
namespace Solleren.Griffon.Network
{
    public class JoinGuildBattleRoomResponse
    {		
        public RoomInfo RoomInfo;
    }
}
