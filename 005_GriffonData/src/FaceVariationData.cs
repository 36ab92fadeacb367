/*
 * Face and hair variation numbers for an id; a negative variation hides that part, and Default
 * holds zeros, so both parts show.
 */
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class FaceVariationData
    {
        /// <summary>
        /// One shared instance; writing to its public fields changes it for every reader.
        /// </summary>
        public static readonly FaceVariationData Default = new FaceVariationData
        {
            Id = 0,
            FaceVariation = 0,
            HairVariation = 0
        };
        [ProtoMember(1)]
        public int Id;
        [ProtoMember(2)]
        public int FaceVariation;
        [ProtoMember(3)]
        public int HairVariation;
        public bool IsVisibleFace()
        {
            return 0 <= this.FaceVariation;
        }
        public bool IsVisibleHair()
        {
            return 0 <= this.HairVariation;
        }
    }
}
