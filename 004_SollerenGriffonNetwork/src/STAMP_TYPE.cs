namespace Solleren.Griffon.Network
{
    /// <summary>
    /// ROOKIE_BONUS takes 2 from LOGIN = 1.
    /// </summary>
    public enum STAMP_TYPE
    {
        LOGIN = 1,
        ROOKIE_BONUS,
    }
}
