/*
 * Stamp kinds 1 to 7: ROOKIE_BONUS takes 2 by position after LOGIN, and the explicit 3 follows it
 * without a gap.
 */
namespace Solleren.Griffon.Network
{
    public enum STAMP_TYPE
    {
        LOGIN = 1,
        ROOKIE_BONUS,
        STAMP_TYPE_ROOKIE_STAMP_SHEET_RESOURCE = 3,
        STAMP_TYPE_NORMAL_STAMP_SHEET = 4,
        TUTORIAL = 5,
        NORMAL = 6,
        Supporter = 7,
    }
}
