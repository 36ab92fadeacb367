namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Values are grouped by tens for each area; the number of an entry is the code used, not its
    /// position.
    /// </summary>
    public enum SCENE
    {
        NONE = 0,           // シーン外
        TITLE = 1,          // タイトル
        HOME = 2,            // ホーム画面

        /// <summary>
        /// Codes 3 to 9 are links and web views; 4 and 8 are left unused.
        /// </summary>
        URL = 3,
        NEWS = 5,
        WEB_VIEW_HELP = 6,
        WEB_VIEW_TOS = 7,
        WEBVIEW = 9,

        /// <summary>
        /// The 1x group is for quests, and WAITING is the room view.
        /// </summary>
        QUEST = 10,           // 1x: クエスト関連
        QUEST_WAITING = 11,     // 待機部屋

        PVP_TOP = 20,       // 2x: pvp関連
        PVP_WAITING = 21,   //待機部屋

        EQUIP_TOP = 30,       // 3x: 装備
        ENHANCE_TOP = 40,         // 4x: 強化
        ENHANCE = 41,
        PREFIX = 42,
        CRYSTAL = 43, // 覚醒

        GUILD_TOP = 50,           // 5x: ギルド

        INVENTORY_TOP = 60,       // 6x: 合成

        SKILL_TOP = 70,        // 7x: スキル

        SHOP = 80,      // 8x: ショップ
        SHOP_TOP_ITEM = 81,
        SHOP_TOP_EQUIPMENT_SET = 82,
        SHOP_TOP_GRIFFON_COIN = 83,
        SHOP_TOP_DIAMOND = 84,
        SHOP_TOP_GUILD_BATTLE = 85,
        SHOP_TOP_CP = 86,

        /// <summary>
        /// LOTTERY_TOP is 90, but its subscreens run past 99 into 100 and up.
        /// </summary>
        LOTTERY_TOP = 90,     // 9x: ガチャトップ

        LOTTERY_NORMAL = 91, // ノーマル
        LOTTERY_RARE = 92, // レア
        GACHA_PREMIUM = 93, // プレミアム
        LOTTERY_EVENT1 = 94, // イベント1
        LOTTERY_EVENT2 = 95, // イベント2

        /// <summary>
        /// Per-job gacha codes run from 96; later jobs are added at 113 to 115.
        /// </summary>
        LOTTERY_ASSASSIN = 96,
        LOTTERY_FIGHTER = 97,
        LOTTERY_MAGICIAN = 98,
        LOTTERY_PALADIN = 99,
        /// <summary>
        /// From here on, codes overlap the 100 area, so a plain tens check cannot tell the area.
        /// </summary>
        LOTTERY_WARRIOR = 100,
        LOTTERY_WARLOCK = 101,
        LOTTERY_SWORDMASTER = 102,
        LOTTERY_MONK = 103,
        LOTTERY_WIZARD = 104,

        LOTTERY_SHARED_MONSTER = 105, // 共有ガチャ

        LOTTERY_SUMMER_FESTIVAL = 106,	// サマーフェスティバルガチャ
        LOTTERY_HALLOWEEN = 107, // ハロウィンガチャ
        LOTTERY_CHRISTMAS = 108, // クリスマスガチャ
        LOTTERY_NEW_YEAR = 109, // NEW_YEARガチャ
        LOTTERY_VALENTINE = 110, // バレンタインガチャ
        LOTTERY_WHITE_DAY = 111, // ホワイトデーガチャ
        LOTTERY_KOREA = 112, // コリアンガチャ

        LOTTERY_BERSERKER = 113,
        LOTTERY_NINJA = 114,
        LOTTERY_ALCHEMIST = 115,

        /// <summary>
        /// EXEVENT1 to 15 take 116 to 130, with one code each.
        /// </summary>
        LOTTERY_EXEVENT1 = 116, // イベント1
        LOTTERY_EXEVENT2 = 117, // イベント2
        LOTTERY_EXEVENT3 = 118, // イベント3
        LOTTERY_EXEVENT4 = 119, // イベント4
        LOTTERY_EXEVENT5 = 120, // イベント5
        LOTTERY_EXEVENT6 = 121, // イベント6
        LOTTERY_EXEVENT7 = 122, // イベント7
        LOTTERY_EXEVENT8 = 123, // イベント8
        LOTTERY_EXEVENT9 = 124, // イベント9
        LOTTERY_EXEVENT10 = 125, // イベント10
        LOTTERY_EXEVENT11 = 126, // イベント11
        LOTTERY_EXEVENT12 = 127, // イベント12
        LOTTERY_EXEVENT13 = 128, // イベント13
        LOTTERY_EXEVENT14 = 129, // イベント14
        LOTTERY_EXEVENT15 = 130, // イベント15

        /// <summary>
        /// Lottery top screens take 150 to 170; ranges stay in step with the lottery codes above.
        /// </summary>
        LOTTERY_TOP_NORMAL = 150, // ガチャ スカウトノーマル
        LOTTERY_TOP_RARE = 151, // ガチャ スカウトレア
        LOTTERY_TOP_PREMIUM = 152, // ガチャ スカウトプレミアム
        LOTTERY_TOP_EVENT1 = 153, // ガチャ スカウトイベント1
        LOTTERY_TOP_EVENT2 = 154, // ガチャ スカウトイベント2
        LOTTERY_TOP_SHARED_MONSTER = 155, // ガチャ スカウト共有ガチャ
        /// <summary>
        /// EXEVENT1 here is 156; 116 is the lottery itself.
        /// </summary>
        LOTTERY_TOP_EXEVENT1 = 156, // ガチャ スカウトイベント1
        LOTTERY_TOP_EXEVENT2 = 157, // ガチャ スカウトイベント2
        LOTTERY_TOP_EXEVENT3 = 158, // ガチャ スカウトイベント3
        LOTTERY_TOP_EXEVENT4 = 159, // ガチャ スカウトイベント4
        LOTTERY_TOP_EXEVENT5 = 160, // ガチャ スカウトイベント5
        LOTTERY_TOP_EXEVENT6 = 161, // ガチャ スカウトイベント6
        LOTTERY_TOP_EXEVENT7 = 162, // ガチャ スカウトイベント7
        LOTTERY_TOP_EXEVENT8 = 163, // ガチャ スカウトイベント8
        LOTTERY_TOP_EXEVENT9 = 164, // ガチャ スカウトイベント9
        LOTTERY_TOP_EXEVENT10 = 165, // ガチャ スカウトイベント10
        LOTTERY_TOP_EXEVENT11 = 166, // ガチャ スカウトイベント11
        LOTTERY_TOP_EXEVENT12 = 167, // ガチャ スカウトイベント12
        LOTTERY_TOP_EXEVENT13 = 168, // ガチャ スカウトイベント13
        LOTTERY_TOP_EXEVENT14 = 169, // ガチャ スカウトイベント14
        LOTTERY_TOP_EXEVENT15 = 170, // ガチャ スカウトイベント15

        // ローディング
        LOADING_DEFAULT = 200, // ローディング（デフォルト画像）
        /// <summary>
        /// The 200 group covers loading, sub-home, rewards and unlocked functions.
        /// </summary>
        LOADING_BATTLE = 201, // ローディング（バトル画像）

        // サブホーム
        HOME_SUB1 = 202,
        /// <summary>
        /// Sub-home screens run from 202 to 205.
        /// </summary>
        HOME_SUB2 = 203,
        HOME_SUB3 = 204,
        HOME_SUB4 = 205,

        APP_INSTALL_REWARD = 206, // アプリインストール報酬

        // 機能解放
        RELEASE_FUNCTION1 = 207,
        RELEASE_FUNCTION2 = 208,
        EXTERNAL = 209,
        LOTTERY_DRIBLE = 210,
        LOTTERY_DRIVE = 211,
        LOTTERY_KNOW = 212,
        LOTTERY_LIGHTNING = 213,
        COLOSSEUM = 214,
        SYNTHESIS = 215,
        TUT = 216,
        LOG = 217,
        ITEM = 218,
        SKILL = 219,
        TREE = 220,
        RENTAL_STAGE = 221,
        RENTAL_STAGE_BUY = 222,
        SHOP_FC = 223,
        TOP = 224,
        MYROOM = 225,
        RANKING = 226,
        CHAT_ROOM = 227,
        MAIL_BOX = 228,
        WEAPON = 229,
        MEMBER = 230,
        CONFIG = 231,
        TIP = 232,
        ApplicationInstallReward = 233,
    }
}
