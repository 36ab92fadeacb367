namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Codes shared with the server; keep the numbers fixed.
    /// </summary>
    public enum ROOM_TYPE
    {
        QUEST = 1,          // クエスト
        PVP = 2,            // Pvp
        CHAT = 3,           // チャット
        PVE = 4,            // PVE
        TUTORIAL = 5, // チュートリアル
        GUILD_BATTLE = 6, // ギルドバトル
        MOCK_BATTLE = 7, // ギルド内模擬戦
    }
}
