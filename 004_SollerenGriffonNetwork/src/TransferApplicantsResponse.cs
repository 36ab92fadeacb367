/*
 * Response type carrying a list of MemberInfo entries in one field.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	public class TransferApplicantsResponse
	{
	    public List<MemberInfo> MemberInfos;
	}
}
