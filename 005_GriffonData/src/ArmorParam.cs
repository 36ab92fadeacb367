/*
 * Six combat values serialized with protobuf, plus a lookup that reads one of them by STATUS.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class ArmorParam
    {
        [ProtoMember(1)]
        public int atk;
        [ProtoMember(2)]
        public int matk;
        [ProtoMember(3)]
        public int def;
        [ProtoMember(4)]
        public int mdef;
        [ProtoMember(5)]
        public int hit;
        [ProtoMember(6)]
        public int avoid;
        /// <summary>
        /// Maps each of the six matching STATUS values to its field, e.g. Get(STATUS.DEF) returns
        /// def; any other status falls to the default branch and returns 0 instead of throwing.
        /// </summary>
        public int Get(STATUS status)
        {
            switch (status)
            {
                case STATUS.ATK:
                    return this.atk;
                case STATUS.MATK:
                    return this.matk;
                case STATUS.DEF:
                    return this.def;
                case STATUS.MDEF:
                    return this.mdef;
                case STATUS.HIT:
                    return this.hit;
                case STATUS.AVOID:
                    return this.avoid;
                default:
                    return 0;
            }
        }
    }
}
