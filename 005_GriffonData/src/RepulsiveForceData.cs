using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// ノックバックデータ
    /// </summary>
    [ProtoContract]
    public class RepulsiveForceData
    {

        /// <summary>
        /// ノックバック（吹き飛ばし）値
        /// </summary>
        [ProtoMember(1)]
        public uint repulsiveForceValue = 1;

        /// <summary>
        /// ダメージ時に初期化する移動速度
        /// </summary>
        [ProtoMember(2)]
        public float initialSpeed;

        /// <summary>
        /// ダメージ時にノックバックする移動時間
        /// </summary>
        [ProtoMember(3)]
        public float moveTime;

    }
}
