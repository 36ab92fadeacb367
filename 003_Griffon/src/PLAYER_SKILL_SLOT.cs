/// <summary>
/// Slot indices 0 to 13: five normal attacks, then five swap replacements, then four skill slots.
/// MAX, at 14, is the slot count.
/// </summary>
public enum PLAYER_SKILL_SLOT{
	NML_ATK1 = 0,		// 通常攻撃１
	NML_ATK2 = 1,		//      〃   ２
	NML_ATK3 = 2,		//      〃   ３
	NML_ATK4 = 3,		//      〃   ４
	NML_ATK5 = 4,		//      〃   ５
	ACTIVE_SWAP_NML_ATK1 = 5,		// 特殊武器差し替え時の通常攻撃１
	ACTIVE_SWAP_NML_ATK2 = 6,		//                   〃   ２
	ACTIVE_SWAP_NML_ATK3 = 7,		//                   〃   ３
	ACTIVE_SWAP_NML_ATK4 = 8,		//                   〃   ４
	ACTIVE_SWAP_NML_ATK5 = 9,		//                   〃   ５
	SKILL_SLOT1 = 10,		// プレイヤースキルスロット１
	SKILL_SLOT2 = 11,		// プレイヤースキルスロット２
	SKILL_SLOT3 = 12,		// プレイヤースキルスロット３
	SKILL_SLOT4 = 13,		// プレイヤースキルスロット４
	MAX = 14,
	
	// 各種データの帯を示すためにマクロ扱いで定義
	SKILL_START = 10,
	SKILL_END = 14,
	SKILL_MAX = 4,
}
