/*
 * Skill type codes written out from 1 to 14 without a gap; no member is 0, so an unset value names
 * no skill type.
 */
namespace Solleren.Griffon.Network
{
    public enum SKILL_TYPE
    {
        ONESHOT = 1,  //一種
        COMBINATION = 2,  //コンビネーション
        OGG = 3,  //おうが
        CLUTCH = 4,  //くらっち
        TRAP = 5,  //罠
        SWALLOW = 6,  //丸飲み
        TWOSTEP = 7,  //二段構え
        PRESS_AND_HOLD = 8,  //背後固定
        DEPLOY = 9,
        FAST_CAST = 10,
        FAMILIAR_COMBINATION = 11,
        UMBRELLA_COMBINATION = 12,
        KAKUSEI_COMBINATION = 13,
        CAPTURE = 14,
    }
}
