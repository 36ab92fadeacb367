namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Codes 1 to 8 are base stats; 9 to 14 are battle stats.
    /// </summary>
    public enum STATUS
    {
        MAX_HP = 1, // 体力
        STRENGTH = 2, // 物理攻撃
        M_ATTACK = 3, // 魔法攻撃
        VITALITY = 4, // 活力
        M_DEFENCE = 5, // 魔法防御
        DEXTERITY = 6, // 器用さ
        AGILITY = 7, // 俊敏性
        INTELLIGENCE = 8, // 知力
        /// <summary>
        /// ATK to AVOID have codes separate from the base stats, with similar names.
        /// </summary>
        ATK = 9,    // 攻撃
        MATK = 10,   // 魔法攻撃
        DEF = 11,   // 防御
        MDEF = 12,  // 魔法防御
        HIT = 13,   // 命中
        AVOID = 14, // 回避
    }
}
