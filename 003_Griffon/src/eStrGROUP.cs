/// <summary>
/// 文字列テーブルのカテゴリ (StringTableHelper.GetStringData の category)
/// </summary>
public enum eStrGROUP
{
	// Neither the code nor a data file gives this category's number; 9 is a category that no
	// caller uses by number, so these names cannot read another category's strings.
	UI = 9,
}
