/*
 * Plain holder for a list of ReceivedMailInfo entries, with no logic of its own.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    public class LockReceivedMailsResponse
    {
        public List<ReceivedMailInfo> ReceivedMailInfos;
    }
}
