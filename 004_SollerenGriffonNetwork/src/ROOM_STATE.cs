namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Codes 1 to 6 are the general room flow; 10 to 12 are used only in matching for player versus
    /// player play.
    /// </summary>
    public enum ROOM_STATE
    {
        INITIALIZING = 1, // 初期化中
        WAITING = 2, // 待機中
        SELECTING = 3, // 選択中
        PLAYING = 4, // プレイ中
        RESULT = 5, // リザルト
        CLOSED = 6, // 終了
        /// <summary>
        /// Starts a separate range, which keeps it apart from the general room states.
        /// </summary>
        PVP_MATCHING = 10, // pvpマッチング中
        PVP_MATCHED = 11, // マッチング開始
        PVP_END = 12, // pvp試合終了
        ENTRY = 13,
        BATTLE_FINISH = 14,
    }
}
