/*
 * Plain holder for a list of SentMailInfo entries, with no logic of its own.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    public class LockSentMailsResponse
    {
        public List<SentMailInfo> SentMailInfos;
    }
}
