/*
 * Effectiveness levels 0 to 2 by position; THREE_TIMES is written out as the next code, 3.
 */
namespace Solleren.Griffon.Network
{
    public enum SUPPORT_PREFIX_EFFECTIVENESS
    {
        INEFFECTIVE,    // 加護未発効
        PARTIAL,        // 加護部分発効
        FULL,           // 加護効果適用
        THREE_TIMES = 3,
    }
}
