/*
 * Holds a list of ReceivedMailInfo entries, null until something assigns it.
 */
using LitJson;

namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;

	#pragma warning disable 414

	public class RemoveReceivedMailsResponse {
		public List<ReceivedMailInfo> ReceivedMailInfos;
	}
}
