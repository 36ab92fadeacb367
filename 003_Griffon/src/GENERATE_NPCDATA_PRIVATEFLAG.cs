/// <summary>
/// Bits of the parent processing flag sent with request_generate_npc. AIBase sends 0x2 (a summon
/// blowing itself up) and 0x4 | 0x8 (a mob dividing, mutating or summoning) as plain numbers, so
/// these take the next bits.
/// </summary>
public enum GENERATE_NPCDATA_PRIVATEFLAG : uint
{
	BIT_ATTACK_BY_SUMMONER_SKILL = 0x10,
	BIT_POP_BOSSSUMMON = 0x20,
}
