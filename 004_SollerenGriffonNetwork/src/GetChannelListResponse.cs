using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetChannelListResponse
	/// </summary>
	public class GetChannelListResponse
	{
        /// <summary>
        /// チャンネル情報のリスト
        /// </summary>
		public List<ChannelInfo> ChannelInfos;
	}
}
