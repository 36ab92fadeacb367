namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Implicit values: OFF 0, FORCE 1, ON 2.
    /// </summary>
    public enum SUPER_ARMOR_TYPE
    {
        OFF,	// ON / FORCE の場合はバトルモジュール側では強制のOFFにはできない
        FORCE,	// ON / OFF の場合はバトルモジュール側での操作も有効
        ON,
        ANY_WAZA = 3,
    }
}
