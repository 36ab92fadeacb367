/*
 * Protobuf pair of a face type id and a mode id.
 */
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class FaceTypeData
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public int modeId;
    }
}
