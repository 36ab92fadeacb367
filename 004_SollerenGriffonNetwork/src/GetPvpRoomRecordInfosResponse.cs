using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetPvpRoomRecordInfosResponse
	/// </summary>
	public class GetPvpRoomRecordInfosResponse
	{
        /// <summary>
        /// 部屋別対戦記録
        /// </summary>
		public List<PvpRoomRecordInfo> PvpRoomRecordInfos;
	}
}
