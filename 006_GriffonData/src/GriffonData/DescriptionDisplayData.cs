using ProtoBuf;
using Griffon.Database;

namespace GriffonData
{
#if UNITY_EDITOR
    /// <summary>
    /// DescriptionDisplayTable
    /// </summary>
    /// <remarks>
    /// NotNull: 必ず値を入れるマスタデータ
    /// </remarks>
[ProtoContract]
#endif
    public partial class DescriptionDisplayData
    {
        /// <summary>
		/// ID
		/// </summary>
    	public int id;
        /// <summary>
		/// ピクチャID
		/// </summary>
    	public int picture_id;
        /// <summary>
		/// 解説テキスト
		/// </summary>
    	public string text;
        /// <summary>
		/// 解説テクスチャタイプ
		/// </summary>
    	public DescriptionDisplayTexType tex_type;
    }
}
