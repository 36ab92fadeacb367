/*
 * Channel kinds starting at 1: LOBBY is 1, GUILD is 2.
 */
namespace Solleren.Griffon.Network
{
	public enum CHANNEL_KIND
	{
		LOBBY = 1,
		GUILD
	}
}
