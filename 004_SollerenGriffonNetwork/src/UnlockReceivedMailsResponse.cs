/*
 * Response type carrying a list of ReceivedMailInfo entries in one field.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	public class UnlockReceivedMailsResponse
	{
	    public List<ReceivedMailInfo> ReceivedMailInfos;
	}
}
