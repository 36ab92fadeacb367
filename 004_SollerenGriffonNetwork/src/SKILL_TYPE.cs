namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Codes shared with the server, running 1 to 8.
    /// </summary>
    public enum SKILL_TYPE
    {
        ACTIVE = 1,  //一種
        PASSIVE_LEVEL1 = 2,  //コンビネーション
        PASSIVE_LEVEL2 = 3,  //おうが
        PASSIVE_LEVEL3 = 4,  //くらっち
        PASSIVE_MAX = 5,  //罠
        PASSIVE_INCREASE = 6,  //丸飲み
        TWOSTEP = 7,  //二段構え
        PASSIVE_KILL_HEAL = 8,  //背後固定
        DEPLOY = 9,
        FAST_CAST = 10,
    }
}
