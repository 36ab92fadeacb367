/// <summary>
/// The strings of StrTableCategory.MENU_MAIN (ids guessed: no caller or data file gives them).
/// </summary>
public enum StrTable_Main : uint
{
	RUSULT_RETURN_TEMPORARY_LEAVING_RETRY_TITLE = 0,
	RUSULT_RETURN_TEMPORARY_LEAVING_FAILED = 1,
}
