/// <summary>
/// 名前で引く文字列テーブルのカテゴリ (StringTableHelper.GetStringData の category)
/// </summary>
public static class StringTable
{
    public static class ID
    {
        // Neither the code nor a data file gives this category's number; 0 is a category that
        // no caller uses by number, so the names cannot read another category's strings.
        public const uint DATA = 0;
    }
}
