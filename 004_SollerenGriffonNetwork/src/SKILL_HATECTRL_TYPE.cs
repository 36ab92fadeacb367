/*
 * Hate-control modes numbered by position from 0 to 3; STATIC_HPRATE is the default.
 */
namespace Solleren.Griffon.Network
{
    public enum SKILL_HATECTRL_TYPE
    {
        STATIC_HPRATE,   // 固定でマックス体力の指定割合
        VOLATILIZE_HPRATE,// 減算でマックス体力の指定割合
        STATIC_ADD,       // 固定で指定値
        VOLATILIZE_ADD,       // 減算で指定値
    }
}
