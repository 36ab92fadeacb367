namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Starts at 1; 0 is not a valid code.
    /// </summary>
    public enum SKILL_MOTION_CONDITION
    {
        CONSUME_NOW_HP = 1, // 現在特と消費する
        UNDER_NOW_HP = 2, // 現在とがしきい値いか

    }
}
