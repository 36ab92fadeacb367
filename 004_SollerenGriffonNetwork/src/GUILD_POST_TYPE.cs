/*
 * Guild posts 0 to 9; NOT_JOINED is 0, IN_THE_RECRUITING follows MASTER's 8.
 */
namespace Solleren.Griffon.Network
{
	public enum GUILD_POST_TYPE
	{
		NOT_JOINED,
		NEWBIE,
		MEMBER,
		OLDBIE,
		SCOUT,
		CLOWN,
		BACKSEAT,
		ACE,
		MASTER,
		IN_THE_RECRUITING = 9,
	}
}
