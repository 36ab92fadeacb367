/*
 * Two HP conditions coded 1 and 2; an unset value, 0, matches neither.
 */
namespace Solleren.Griffon.Network
{
    public enum SKILL_MOTION_CONDITION
    {
        HP_VALUE_MORE = 1, // 現在特と消費する
        HP_VALUE_LESS = 2, // 現在とがしきい値いか

    }
}
