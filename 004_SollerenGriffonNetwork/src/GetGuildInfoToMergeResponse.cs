using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetGuildInfoToMergeResponse
	/// </summary>
	public class GetGuildInfoToMergeResponse
	{
        /// <summary>
        /// ギルド情報
        /// </summary>
		public GuildInfo GuildInfo;
	}
}
