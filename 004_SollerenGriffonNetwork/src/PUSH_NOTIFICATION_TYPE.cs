/*
 * Push notification codes 0 to 3; ADMIN holds 0, so it is the value of an unset field.
 */
namespace Solleren.Griffon.Network
{
    public enum PUSH_NOTIFICATION_TYPE
    {
        ADMIN = 0, // お知らせ
        TYPE_INVITE_PVP = 1, // pvp招待
        TYPE_GUILDQUEST_FULLCHAINBONUS = 2, // ギルドクエスト全部達成
        TYPE_UNLOCK_SHAREMONSTER = 3, // 共有ボス解放
    }
}
