/*
 * Plain holder for one RoomInfo plus a list of RoomMemberInfo entries.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    public class JoinMockBattleRoomResponse
    {		
        public RoomInfo RoomInfo;		
        public List<RoomMemberInfo> RoomMemberInfos;
    }
}
