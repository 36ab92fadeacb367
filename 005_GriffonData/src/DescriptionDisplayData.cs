/*
 * Protobuf record tying a description id to a picture id, text and a texture type.
 */
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class DescriptionDisplayData
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public int picture_id;
        [ProtoMember(3)]
        public string text;
        [ProtoMember(4)]
        public DescriptionDisplayTexType tex_type;
    }
}
