/*
 * Response type carrying a list of SentMailInfo entries in one field.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	public class UnlockSentMailsResponse
	{
	    public List<SentMailInfo> SentMailInfos;
	}
}
