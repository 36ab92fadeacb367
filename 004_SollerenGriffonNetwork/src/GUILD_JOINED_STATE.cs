/*
 * Guild membership states 0 to 4, with NOT_JOINED as 0, the default.
 */
namespace Solleren.Griffon.Network
{
	public enum GUILD_JOINED_STATE
	{
		NOT_JOINED,
		JOINED,
		BANISHED,
		DORMANCY,
		AUTO_LEFT = 4,
	}
}
