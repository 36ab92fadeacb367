using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetGuildBattleRoomInfosResponse
	/// </summary>
	public class GetGuildBattleRoomInfosResponse
	{
        /// <summary>
        /// ルーム情報のリスト
        /// </summary>
		public List<RoomInfo> RoomInfos;
	}
}
