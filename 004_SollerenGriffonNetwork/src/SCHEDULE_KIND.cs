/*
 * Schedule kind codes grouped in bands: 1 to 4, 11 to 17, 31 to 39, then 61 and 70 on their own,
 * and 100 to 124. Every value is explicit and no member is 0, so an unset value names no schedule.
 */
namespace Solleren.Griffon.Network
{
    public enum SCHEDULE_KIND
    {
        GUILD_BATTLE = 1, // ギルドバトル開催期間
        GUILD_BATTLE_POINT = 2, // ギルドバトルポイント配布期間
        GUILD_BATTLE_TIMETABLE = 3, // ギルドバトルタイムテーブル
        PVP_TIMETABLE = 4, // PVPタイムテーブル

        /// <summary>
        /// Second band, 11 to 17; codes 5 to 10 hold no member.
        /// </summary>
        GUILD_QUEST = 11, // ギルドクエスト
        EVENT_QUEST = 12, // イベントクエスト
        SHARED_MONSTER = 13, // 共有モンスター実装
        EVENT_MONSTER = 14, // モンスター変動
        TimeLimitedQuest = 15, // 期間限定クエスト
        PROGRESSIVE_EVENT_MONSTER = 16, // 段階別のイベントモンスター
        HUNTING_FIELD_QUEST = 17, // ハンティングフィールド機能


        /// <summary>
        /// Daily bonus band, 31 to 39; codes 18 to 30 hold no member.
        /// </summary>
        DAILY_BONUS_QUEST = 31, // クエストデイリーボーナス実装
        DAILY_BONUS_GUILD_QUEST = 32, // ギルドクエストデイリーボーナス実装
        DAILY_BONUS_EVENT_QUEST = 33, // イベントクエストデイリーボーナス実装
        DAILY_BONUS_SHARED_MONSTER = 34, // 共有モンスター                  レベルバウンティボーナス解放
        DAILY_BONUS_PVP = 35, // PVP                                レベルバウンティボーナス解放
        DAILY_BONUS_SP_QUEST = 36, // SPクエスト                     レベルバウンティボーナス解放
        DAILY_BONUS_DAY_OF_THE_WEEK_QUEST = 37, // 曜日クエスト            レベルバウンティボーナス解放
        DAILY_BONUS_ENHANCE_EXPERIENCE_BONUS = 38, // 強化経験値ボーナス      レベルバウンティボーナス解放
        DAILY_BONUS_GRANT_PREFIX_BONUS = 39, // 称号付与                      レベルバウンティボーナス解放

        /// <summary>
        /// LOGIN_STAMP and ANNOUNCEMENT stand alone at 61 and 70.
        /// </summary>
        LOGIN_STAMP = 61, // ログインスタンプ

        ANNOUNCEMENT = 70, // お知らせ

        /// <summary>
        /// The last band runs from 100 to 124 without a gap. It holds further daily-bonus kinds
        /// besides those at 31 to 39.
        /// </summary>
        GUILD_TRANSFER_RESTRICTION = 100, // ギルド譲渡制限
        GUILD_VS = 101,
        PvpGuildBeginInternal = 102,
        PvpGuildBye = 103,
        DAILY_BONUS_TIGAMINUTE = 104,
        DAILY_BONUS_AKIDSUKI = 105,
        DAILY_BONUS_SIROMA = 106,
        DAILY_BONUS_FUITATOKI = 107,
        DAILY_BONUS_FUITATOKI_HARF = 108,
        DAILY_BONUS_AKIDSUKI_HARF = 109,
        DAILY_BONUS_SIROMA_HARF = 110,
        DAILY_BONUS_TIGAMINUTE_HARF = 111,
        DAILY_BONUS_TIGAMINUTE_DOUBLE = 112,
        PVP = 113,
        PVP_DISCLOSED = 114,
        QUEST = 115,
        EXTRA_QUEST = 116,
        HUB_QUEST = 117,
        SPECIAL_QUEST = 118,
        NormalQuestVisit = 119,
        HuntingQuestCast = 120,
        QuestLimited = 121,
        PVP_GUILD_BATTLE_PERIOD = 122,
        PVP_GLORY_BATTLE = 123,
        PVP_GUILD_BATTLE = 124,
    }
}
