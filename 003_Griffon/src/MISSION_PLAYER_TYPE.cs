/// <summary>
/// The kind of a mission member (playerinformation.playertype): a person, a stray NPC player, or
/// a bot (a mercenary, played from the mercenary AI table).
/// </summary>
public enum MISSION_PLAYER_TYPE : uint
{
	PLAYER = 0,
	NPC = 1,
	// The server's number for a bot is given nowhere in the code; 2, the next one, is a guess.
	BOT = 2,
}
