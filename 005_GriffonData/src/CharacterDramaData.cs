/*
 * Protobuf record for one step of a character drama: speaker, target, pop type, left, right and
 * description events, text, tap delay and voice.
 */
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class CharacterDramaData
    {
        [ProtoMember(1)]
        public int id;
        /// <summary>
        /// Tag 11 sits out of order here; tags, not declaration order, decide the wire layout.
        /// </summary>
        [ProtoMember(11)]
        public int index;
        [ProtoMember(2)]
        public int characterId;
        [ProtoMember(3)]
        public CharacterDramaTarget? target;
        [ProtoMember(4)]
        public CharacterDramaPopType? popType;
        [ProtoMember(5)]
        public CharacterDramaEvent? eventLeft;
        [ProtoMember(6)]
        public CharacterDramaEvent? eventRight;
        [ProtoMember(7)]
        public CharacterDramaDescriptionEvent? eventDescription;
        [ProtoMember(8)]
        public int descriptionID;
        [ProtoMember(9)]
        public float tapDelay;
        [ProtoMember(10)]
        public string text;
        [ProtoMember(12)]
        public int voiceID;
    }
}
