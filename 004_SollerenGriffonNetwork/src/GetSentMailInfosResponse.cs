using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSentMailInfosResponse
	/// </summary>
	public class GetSentMailInfosResponse
	{
        /// <summary>
        /// メール情報のリスト
        /// </summary>
		public List<SentMailInfo> SentMailInfos;
	}
}
