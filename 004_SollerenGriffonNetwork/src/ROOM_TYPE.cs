/*
 * Room type codes, written out one by one from 1 to 40 without a gap. No member is 0, so an unset
 * value names no room type. Because each number is explicit, a new type must take 41 instead of
 * being placed by position.
 */
namespace Solleren.Griffon.Network
{
    public enum ROOM_TYPE
    {
        QUEST = 1,          // クエスト
        P_V_P = 2,            // Pvp
        CHATROOM = 3,           // チャット
        PVE = 4,            // PVE
        TUTORIAL = 5, // チュートリアル
        GUILD_BATTLE = 6, // ギルドバトル
        MOCK_BATTLE = 7, // ギルド内模擬戦
        /// <summary>
        /// From here the members carry no comment, and the numbering still rises by one on each
        /// line.
        /// </summary>
        TEAM_SELECTED = 8,
        QUEST_TEAM_SELECTED_PVE = 9,
        QUEST_TUTORIAL = 10,
        WAITINGROOM = 11,
        MULTIPLAY = 12,
        PVP_VSCOMPUTER = 13,
        PVP_VSPLAYER = 14,
        PVP_VSNPCER = 15,
        STANDBY_ROOM = 16,
        COLOSSEUM = 17,
        EVENT_AREA_TUTORIAL = 18,
        GUILD = 19,
        MISSION = 20,
        PvPBattle = 21,
        PvPLastBoss = 22,
        PvP2Battle = 23,
        FreeBattle2 = 24,
        LimitPvPBattle = 25,
        MK2 = 26,
        BATTLE = 27,
        MATCH = 28,
        MATCH_MOCK = 29,
        TUTORIAL_BATTLE = 30,
        room_stamina_battle = 31,
        P_V_P_MOCK = 32,
        P_V_E_MOCK = 33,
        P_V_E_EVENT = 34,
        PVP_MOCK = 35,
        FAME = 36,
        TOURNAMENT_QUALIFYING = 37,
        TOURNAMENT_FINAL = 38,
        SHARD = 39,
        RATEPVP_ROOM = 40,
    }
}
