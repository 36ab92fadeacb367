using System.Reflection;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetGuildInfoResponse
	/// </summary>
	public class GetGuildInfoResponse
	{
        /// <summary>
        /// ギルド情報
        /// </summary>
		public GuildInfo GuildInfo;

        /// <summary>
        /// ギルドマスター情報
        /// </summary>
		public MemberInfo MasterInfo;
	}
}
