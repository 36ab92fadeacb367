/// <summary>
/// String table categories by name (StringTableHelper.GetStringData's category).
/// </summary>
public enum StrTableCategory : uint
{
	// Neither the code nor a data file gives this category's number; 9 is one that no caller uses
	// by number (guessed).
	MENU_MAIN = 9,
}
