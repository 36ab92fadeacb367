/*
 * Ranking kinds written out from 1 to 10 without a gap; no member is 0, so an unset value names no
 * ranking.
 */
namespace Solleren.Griffon.Network
{
    public enum RANKING_TYPE
    {
        CONTRIBUTION = 1, // 貢献度
        GEXP = 2, // ギルド経験値
        GUILD_QUEST = 3, // ギルドクエストランキング
        EVENT_QUEST = 4, // イベントクエストランキング
        GUILD_BATTLE = 5, // ギルドバトルランキング
        SHARED_MONSTER_QUEST = 6, // 共有クエストランキング
        GUILD_TYPE = 7,
        USER_TYPE = 8,
        BATTLE = 9,
        BOSS_BATTLE = 10,
    }
}
