using ProtoBuf;

namespace GriffonData
{
#if UNITY_EDITOR
    /// <summary>
    /// 説明表示テクスチャID
    /// </summary>
#endif
    public enum DescriptionDisplayTexType
    {
        /// <summary>
		/// [None]
		/// なし
		/// </summary>
    	None = 0,
        /// <summary>
		/// [Vip]
		/// Vip表示
		/// </summary>
    	Vip = 1,
        /// <summary>
		/// [Placer]
		/// Placer表示
		/// </summary>
    	Placer = 2,
        /// <summary>
		/// [kCollect]
		/// テキストコレクション表示 (DescriptionDisplay shows its text collection on these pages)
		/// </summary>
    	kCollect = 3,
    }
}
