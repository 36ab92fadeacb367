/*
 * Holds three protobuf arrays of minimums, maximums and add rates, each left null when absent from
 * the data.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class AttributeResistanceData
    {
        [ProtoMember(1)]
        public int[] min;
        [ProtoMember(2)]
        public int[] max;
        [ProtoMember(3)]
        public float[] addRate;
    }
}
