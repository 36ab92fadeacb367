namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Wire codes shared with the server; existing numbers must stay fixed.
    /// </summary>
    public enum ITEM_TYPE
    {
        EQUIPMENT = 1,  // 装備アイテム
        STACKED = 2,    // 個数で数えるアイテム
        GOLD = 3,       // ゴールド
        /// <summary>
        /// Paid currency, kept apart from FREE_CP so the two balances stay separate.
        /// </summary>
        CP = 4,         // 課金アイテム
        FREE_CP = 5,    // フリーコイン
        GUILD_STACKED = 6, //ギルド個数で数えるアイテム
        // Indexes into a player's avatar array (face, hairstyle and hair colour at 0 to 2): the job at 3,
        // where the standby screens and the battle data read it back, then sex and the costume entries.
        JOB = 3,
        SEX = 4,
        HEAD_ITEM = 5,
        FACE_ITEM = 6,
        BODY = 7,
        ARHM_L = 8,
        ARHM_R = 9,
        LEG = 10,
        FOOT = 11,
        COIN_MULTI = 12,
        BLUE_RUNE = 13,
        HERO_EXPERIENCE = 14,
    }
}
