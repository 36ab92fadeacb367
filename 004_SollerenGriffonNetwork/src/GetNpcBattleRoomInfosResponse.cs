using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetNpcBattleRoomInfosResponse
	/// </summary>
	public class GetNpcBattleRoomInfosResponse
	{
        /// <summary>
        /// Room情報のリスト
        /// </summary>
		public List<RoomInfo> RoomInfos;
	}
}
