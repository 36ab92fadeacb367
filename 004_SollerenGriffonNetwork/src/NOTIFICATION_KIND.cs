/*
 * Notification kind codes in three bands: 1 to 12, 101 to 103, and 901 to 915. No member is 0, so
 * an unset value names no kind.
 */
namespace Solleren.Griffon.Network
{
    public enum NOTIFICATION_KIND
    {
        OFFER_RO_BE_MASTER = 1, // ギルドマスター就任依頼
        TRANSFER_REQUEST = 2, // 譲渡申請
        INVITATION_TO_GUILD = 3, // ギルド入隊依頼
        INVITATION_TO_ROOM = 4, // ゲスト参加依頼
        NOTIFICATION_KIND_FORCE_KICK_MEMBER = 5, // ギルド除名通知

        RECOMMEND_GUILD_MERGER = 6, // マスターへのギルド合併推薦通知
        REQUEST_GUILD_MERGER_TO_MASTER = 7, // マスターへのギルド合併依頼通知
        REQUEST_GUILD_MERGER_TO_MEMBER = 8, // メンバーへのギルド合併依頼通知

        GUILD_MERGER = 9, // ギルド合併通知
        GUILD_MERGER_REJECTED = 10, // ギルド合併拒否通知
        APPLICATION_GUILD_MERGER = 11,

        USER_RANK_UP = 12, // ユーザー昇格通知

        /// <summary>
        /// The 100 band holds the notice-only and invitation-reward kinds, kept apart from the
        /// request kinds below 100.
        /// </summary>
        NOTIFICATION_ONLY = 101, // 通知のみ
        RECEIVE_HOST_PRESENT = 102, // ホストメンバー招待 受取報酬
        RECEIVE_INVITEE_PRESENT = 103, // メンバー招待報酬

        /// <summary>
        /// From 901 every code is written out, so this band can grow without shifting any earlier
        /// code.
        /// </summary>
        DEFAULT = 901, // 全て消える
        PVP = 902, // pvp関係
        COMMUNITY = 903, // ギルド、プレゼント関係
        ITEM = 904, // アイテム報酬、交換報酬
        SYSTEM = 905, // 運営から
        NOTIFICATION_KIND_LEADERSHIP_CONFIRM_REQUEST = 906,
        NOTIFICATION_KIND_LEVEL_UP_COMMUNITY = 907,
        TRANSFER_CANCEL = 908,
        IS_SYS_MAIL = 909,
        SYSTEM_MSG = 910,
        INVITATION_TO_BATTLE_ROOM = 911,
        INVITATION_TO_HOME_ROOM = 912,
        INVITATION_TO_GAME_ROOM = 913,
        IS_FRIEND = 914,
        GUILD_JOIN = 915,
    }
}
