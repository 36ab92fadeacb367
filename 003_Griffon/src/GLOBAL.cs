/// <summary>
/// The string table categories the models read by name (StringTableHelper.GetStringData's
/// category).
/// </summary>
public static class GLOBAL
{
	public static class DATA_TYPE
	{
		// The friend screens read their dialog texts (1003, 1011) under 79 by number; the friend
		// model's 1000, 1009 and 1010 sit beside them (guessed).
		public const uint INFO_TEXT = 79;
		// Neither the code nor a data file gives the feed labels' category; 8 is one that no caller
		// uses by number (guessed).
		public const uint FEED_TEXT = 8;
	}
}
