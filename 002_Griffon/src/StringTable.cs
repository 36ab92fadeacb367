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
        // As with DATA: 7 is a category that no caller uses by number.
        public const uint QUESTRESULT = 7;
        // StandbyRoomUI's common and quest strings; 13 and 14 are chosen here, as categories that
        // no caller uses by number.
        public const uint UI_COMMON = 13;
        public const uint UI_QUEST = 14;
    }

    /// <summary>
    /// 画面ごとのカテゴリ
    /// </summary>
    public enum IDSheet : uint
    {
        // The mail lists read this screen's strings under category 67 by number.
        MailWindow = 67,
    }

    /// <summary>
    /// ID.QUESTRESULT の文字列 (ids chosen: no caller or data file gives them)
    /// </summary>
    public enum QuestResultID : uint
    {
        GOLD = 0,
        CP = 1,
    }
}
