/// <summary>
/// 文字列テーブルのカテゴリ番号 (StringTableHelper.GetStringData の category)
/// </summary>
public static class StringTableData
{
	public static class DATA_ID
	{
		/// <summary>
		/// Synthesis messages: ids 101 and 102 here are the protected and equipped material
		/// messages that the synthesis slots read as StringData(50, 101) and (50, 102).
		/// </summary>
		public const uint SYSTEM_INFO = 50;
		// Neither the code nor a data file gives this category's number; 8 is a category that no
		// caller uses by number, so the names cannot read another category's strings.
		public const uint ASSET_INFO = 8;
	}
}
