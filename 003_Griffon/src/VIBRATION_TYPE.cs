using UnityEngine;

/// <summary>
/// Implicit values 0 to 9; shake ids come after the single-pulse ids.
/// </summary>
public enum VIBRATION_TYPE
{
    NONE = 0,
    MICRO,      // 微震動
    FINE,       // 微弱震動
    USUALLY,    // 弱震動
    MEDIUM,     // 中震動
    LARGE,      // 強震動
    YSHAKE1,    // Ｙ軸継続震動1
    YSHAKE2,    // Ｙ軸継続震動2
    XSHAKE1,   // Ｘ軸継続震動1
    XSHAKE2,   // Ｘ軸継続震動2
}
