/*
 * Protobuf record for an alliance: its id, its name and the id of its master NPC.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class AllianceTableData
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public int masterNpcId;
    }
}
