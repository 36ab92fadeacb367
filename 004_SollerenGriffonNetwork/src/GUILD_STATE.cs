/*
 * Guild states starting at 1: ACTIVE is 1, DISSOLUTION is 2.
 */
namespace Solleren.Griffon.Network
{
	public enum GUILD_STATE
	{
		ACTIVE = 1,
		DISSOLUTION
	}
}
