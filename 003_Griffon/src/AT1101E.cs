/// <summary>
/// The skill-list slots _DebugQuestScene fills with its four inspector skills and their extra
/// skills. The values are chosen here: the player's four skill slots
/// (PLAYER_SKILL_SLOT.SKILL_SLOT1 to 4), which PlayerBattleData fills with the same pairs.
/// </summary>
public enum AT1101E
{
	NORMAL_6 = (int)PLAYER_SKILL_SLOT.SKILL_SLOT1,
	EX_SLOT1 = (int)PLAYER_SKILL_SLOT.SKILL_SLOT2,
	EX_SLOT2 = (int)PLAYER_SKILL_SLOT.SKILL_SLOT3,
	EX_SLOT3 = (int)PLAYER_SKILL_SLOT.SKILL_SLOT4,
}
