using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetPvPRoomInfosResponse
	/// </summary>
	public class GetPvPRoomInfosResponse
	{
        /// <summary>
        /// ルーム情報のリスト
        /// </summary>
		public List<RoomInfo> RoomInfos;
	}
}
