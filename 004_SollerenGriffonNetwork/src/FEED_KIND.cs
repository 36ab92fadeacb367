namespace Solleren.Griffon.Network
{
	public enum FEED_KIND
	{
		/// <summary>
		/// Starts at 1; 0 is not a valid feed kind.
		/// </summary>
		IMPORTANT = 1,
		ADMINISTRATOR,
		PVP,
		GUILD,
		ITEM,
		QUEST,
		BBS,
		SYSTEM,
	}
}
