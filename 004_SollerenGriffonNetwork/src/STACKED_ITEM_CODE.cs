namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Ranges: 1x gacha, 11 to 20 blessings, 1xx quest help, 2xx buffs, 3xx reset and support
    /// items, 4xx exchange, 500 and 9000 and up currency.
    /// </summary>
    public enum STACKED_ITEM_CODE
    {
        // ガチャ関連
        PREMIUM_TICKET = 1, // プレミアムガチャチケット
        NORMAL_TICKET = 2, // 通常ガチャチケット
        TUTORIAL_TICKET = 3, // 一回限り抽選チケット
        PREMIUM_SR_TICKET = 4, // プレミアムSR確定ガチャチケット
        PREMIUM_TICKET_FRAGMENT = 5, // プレミアムガチャチケットの欠片

        // 加護
        DOUBLE_EXPERIENCE = 11, // 経験値UP
        DOUBLE_DROP_RATE = 12, // ドロップ率UP
        RARE_MONSTER_UP = 13, // モンスター確率変動
        PREFIX_UP = 20, // すごプレ加護

        // コイン類消費アイテム
        RARE_POINT = 50, // レアポイント

        // クエスト支援アイテム
        CONTINUE_COIN = 100, // コンティニュー
        DAILY_CONTINUE_COIN = 110, // 戦場で拾えるコンティニュー
        /// <summary>
        /// Can be paid for only with CP.
        /// </summary>
        RESPAWN_COIN = 120, // リスポーンコイン                           payment methodがCPのみ
        DAILY_RESPAWN_COIN = 121, // 戦場で拾えるリスポーンコイン
        CT_CHARGE_COIN = 130, // スキル時リチャージ
        /// <summary>
        /// STAMINA_HALF and STAMINA_FULL can be paid for only with CP.
        /// </summary>
        STAMINA_HALF = 140, // スタミナ回復(半分)                          payment methodがCPのみ
        STAMINA_FULL = 141, // スタミナ回復(全部)                          payment methodがCPのみ

        // 強化コイン類消費アイテム
        ATTACK_BUFF = 201, // 攻撃バフ(デバフ解除)
        DEFENCE_BUFF = 202, // 防御バフ(デバフ解除)
        HP_BUFF = 203, // HPバフ(デバフ解除)
        CT_BUFF = 204, // CT(デバフ解除)
        REGENE_BUFF = 205, // 体力回復(デバフ解除)
        BEGINNER_PVP_BUFF = 206, // 初心者Pvpケア

        // スキルリセットアイテム
        SKILL_RESET = 300, // スキルリセット

        // 覚醒補助アイテム
        AUXILIARY_1 = 301, // F2初期～
        AUXILIARY_2 = 302, // F3初期～
        AUXILIARY_3 = 303, // F3超～
        AUXILIARY_4 = 304, // F4初期～
        AUXILIARY_5 = 305, // F4超～

        // 交換所系
        GRIFFON_COIN = 401, // グリフォンコイン
        DIAMOND = 402, // ダイヤ 
        GUILD_BATTLE_COIN = 410, // ギルドバトル交換コイン

        // 覚醒石と称号窃盗用石
        CRYSTAL = 500, // 覚醒の真球石
        /// <summary>
        /// The 9000 and up range is currency; STONE_5 and STONE_30 come before and after STONE.
        /// </summary>
        GOLD = 9000, // ゴールド 
        FREE_STONE = 9001, // 夢宝玉
        STONE_5 = 9002,
        STONE = 9003, // 宝玉
        STONE_30 = 9004,
        PENALTYPOINT = 9005,
        DC_LOGIN_COIN = 9006,
        GO1_FRIENDSHIP_POINT = 9007,
        DRAGON_INGREDIENTS_GACHA_MEDAL = 9008,
        DOOM_MAGIC_BOX = 9009,
        PAID_HF_STONE = 9010,
        PAID_GACHA_STONE = 9011,
        FREE_HF_STONE = 9012,
        STACK_ITEM_CONTINUE = 9013,
        STACKED_AREA_MANASTONE = 9014,
        ITEM_CODE_STAMINA_RECOVER = 9015,
        ITEM_CODE_STAMINA_RECOVER_2 = 9016,
        FGC = 9017,
        GBC = 9018,
        GPC1 = 9019,
        GPC2 = 9020,
        GPC3 = 9021,
        FREE_GACHA_TICKET = 9022,
        KAKUSEI_TICKET = 9023,
        TRANSFER_TICKET = 9024,
        RARE_MEDAL = 9025,
        TOKEN_OF_LYCANTHROPY = 9026,
        TOKEN_OF_DRAGON = 9027,
        TOKEN_OF_MONSTER = 9028,
        GUILD_COIN = 9029,
        PREMIUM_STONE_PAID = 9030,
        ITEM_FE_RECIPE_GOLD = 9031,
        ITEM_VS_COIN = 9032,
    }
}
