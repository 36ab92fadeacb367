/*
 * One-time tutorial identifiers, written out from 1 to 69 without a gap. No member is 0, so an
 * unset value names no tutorial. Because every number is explicit, a new tutorial must take the
 * next free code, 70. Moving a line changes no code, but renumbering one does.
 */
namespace Solleren.Griffon.Network
{
    public enum ONLY_ONCE_TUTORIAL
    {
        /// ガチャ抽選
        LOTTERY = 1,
        /// キャラクター強化
        ENHANCE = 2,
        /// 称号付与
        GRANT_PREFIX = 3,
        /// 覚醒
        SYNTHESIS_CRYSTAL = 4,
        /// PVP
        PVP = 5,
        /// サブクエスト
        SUB_QUEST = 6,
        /// クエストルーム
        QUEST_ROOM = 7,
        // TEMPORARY 仮機能
        TEMPORARY_LEAVE = 8,
        /// ギルドクエスト
        GUILD_QUEST_NAVI = 9,
        /// ギルドバトル
        GUILD_BATTLE = 10,
        /// イベントクエスト
        EVENT_QUEST = 11,
        /// NPCバトル
        NPC_BATTLE_QUEST = 12,

        /// <summary>
        /// UPDATE_DESCRIPTION has no heading comment and sits between the NPC battle entry at 12
        /// and the day-of-week quest entry at 14.
        /// </summary>
        UPDATE_DESCRIPTION = 13,

        /// 曜日クエスト
        QUEST_LIST_DAY_OF_THE_WEEK = 14,
        // EVOLUTION 進化
        EVOLUTION = 15,
        // HELP_QUEST_INITIAL ヘルプクエスト 自分で作る
        HELP_QUEST_INITIAL = 16,
        // HELP_QUEST_RECRUITMENT ヘルプクエスト 他人が立てた
        HELP_QUEST_RECRUITMENT = 17,
        // HELP_QUEST_JOIN ヘルプクエスト 参加
        HELP_QUEST_JOIN = 18,
        // GUILD_COMMENT_BOARD 掲示板
        GUILD_COMMENTBOARD = 19,
        // EXSKILL 強化スキル
        EXSKILL = 20,
        // EVENT_MONSTER イベントモンスター
        EVENT_MONSTER = 21,
        // SKILL スキル強化解放チュートリアル
        SKILL = 22,
        // SUB_EQUIPMENT サブ装備
        SUBEQUIPMENT = 23,
        // CHANGE_JOB 転職
        TUTORIAL_FIRST_JOB_CHANGE = 24,
        // CHANGE_JOB 転職
        JOB_SWITCH = 25,

        // PVE_QUEST クエスト選択画面
        PVE_QUEST_MENU = 26,

        // ショップ交換所チュートリアル
        SHOP_GRIFFON_COIN = 27,
        /// <summary>
        /// SHOP_DIAMOND falls under the same exchange-shop heading as SHOP_GRIFFON_COIN above it.
        /// </summary>
        SHOP_DIAMOND = 28,

        /// <summary>
        /// From here to the end the members carry names only, and the numbering still rises by one
        /// on each line.
        /// </summary>
        FIRST_SP1_QUEST_OPEN = 29,
        SP2_QUEST = 30,
        FIRST_COMPLETE_JOBAREA = 31,
        STORY_AFTER_JOINED_GUILD = 32,
        GUILD_VS = 33,
        PVP_STEP_7 = 34,
        BONUS_QUEST = 35,
        CLAN_SNS = 36,
        ORDERD = 37,
        PVP_STEP_5 = 38,
        GEM_SHOP = 39,
        TUTORIAL_ID_6 = 40,
        TUTORIAL_ID_8 = 41,
        SP_1ST = 42,
        CREATE_ROOM = 43,
        EQUIPMENT = 44,
        SHOP = 45,
        ENTER_SKILL = 46,
        CHRACTERLIST = 47,
        CHRACTERTRAIN = 48,
        CHARACTER_MORPH = 49,
        EQUIP_SELL = 50,
        EQUIP_SET = 51,
        EQUIP_BREAKING = 52,
        EQUIP_BUILDUP = 53,
        CHARACTER_EVO = 54,
        EQUIP_COLLECTION = 55,
        BTNS_OPEN = 56,
        NAVI_OPEN = 57,
        NAVI_MAP = 58,
        NAVI_RST = 59,
        NAVI_QUEST = 60,
        COLISEUM = 61,
        BOSS_BATTLE = 62,
        QUEST_CHAT = 63,
        QUEST_CHAT_PICUP = 64,
        QUEST_CHAT_STAMP = 65,
        COLISEUM_CHAT = 66,
        COLISEUM_CHAT_PICUP = 67,
        COLISEUM_CHAT_STAMP = 68,
        /// <summary>
        /// The lower-case name is an ordinary member and holds the highest code, 69.
        /// </summary>
        tutorial_job_change_time = 69,
    }
}
