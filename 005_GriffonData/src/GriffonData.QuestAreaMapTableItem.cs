/*
 * Serializable pair of an index and a background number, under tags 1 and 2.
 */
using ProtoBuf;

namespace GriffonData
{
    [ProtoContract]
    public class QuestAreaMapTableItem
    {
        [ProtoMember(1)]
        public int _index;

        [ProtoMember(2)]
        public int _background;
    }
}
