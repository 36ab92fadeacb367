/*
 * Protobuf record of knockback values for one condition action: angle, strength, speed, timings
 * and invincibility durations.
 */
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class BlowOffData
    {
        /// <summary>
        /// Tag 9 is declared first; protobuf-net matches fields by tag, not by declaration order.
        /// </summary>
        [ProtoMember(9)]
        public ConditionAction id;
        [ProtoMember(1)]
        public int angleDegree;
        [ProtoMember(2)]
        public float angleRadian;
        /// <summary>
        /// Stays 1 when the data leaves it out.
        /// </summary>
        [ProtoMember(3)]
		public int blowOffValue = 1;
        [ProtoMember(4)]
        public float initialSpeed;
        [ProtoMember(5)]
        public float moveTime;
        [ProtoMember(6)]
        public float rigidTime;
        [ProtoMember(7)]
        public float pvpInvincibleTime;
        [ProtoMember(8)]
        public float otherInvincibleTime;
    }
}
