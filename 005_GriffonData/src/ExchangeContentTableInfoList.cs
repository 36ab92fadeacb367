/*
 * Holds exchange entries in an int-keyed dictionary that starts empty rather than null.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
using System.Collections.Generic;
namespace GriffonData
{
    [ProtoContract]
    public class ExchangeContentTableInfoList
    {
        [ProtoMember(1)]
        public Dictionary<int, ExchangeContentTableInfo> Infos = new Dictionary<int, ExchangeContentTableInfo>();
    }
}
