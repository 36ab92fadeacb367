namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Codes shared with the server; keep the numbers fixed.
    /// </summary>
    public enum PUSH_NOTIFICATION_TYPE
    {
        ADMIN = 0, // お知らせ
        PVP_INVITATION = 1, // pvp招待
        GUILD_QUEST_FULL_CHAIN_BONUS = 2, // ギルドクエスト全部達成
        UNLOCK_SHARED_MONSTER = 3, // 共有ボス解放
    }
}
