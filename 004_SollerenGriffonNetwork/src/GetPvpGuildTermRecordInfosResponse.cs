using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetPvpGuildTermRecordInfosResponse
	/// </summary>
	public class GetPvpGuildTermRecordInfosResponse
	{
        /// <summary>
        /// 期間別ギルド対戦記録情報リスト
        /// </summary>
		public List<PvpGuildTermRecordInfo> PvpGuildTermRecordInfos;
	}
}
