namespace Griffon.Configs
{
	/// <summary>
	/// 文字列テーブルのカテゴリ (StringTableHelper.GetStringData の category)
	/// </summary>
	public enum STRING_CATEGORY : uint
	{
		/// <summary>
		/// The shop's strings: the shop list items read id 6 (the count format) under 62 by number.
		/// </summary>
		SHOP = 62,
		/// <summary>
		/// The destination picker's titles (27, 30), which the mail screen reads under 67 by number.
		/// </summary>
		SHOP_DESTINATION = 67,
	}
}
