using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetMockBattleRoomInfosResponse
	/// </summary>
	public class GetMockBattleRoomInfosResponse
	{
        /// <summary>
        /// ルーム情報のリスト
        /// </summary>
		public List<RoomInfo> RoomInfos;

        /// <summary>
        /// ルームメンバー情報のリスト
        /// </summary>
		public List<RoomMemberInfo> RoomMemberInfos;
	}
}
