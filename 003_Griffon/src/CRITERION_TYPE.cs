// クリスタルの判定条件の種類
public enum CRITERION_TYPE
{
    NONE = 0,
    /// <summary>
    /// TRIGGER, TARGET and WEAPON take 1, 2 and 3 implicitly after NONE = 0.
    /// </summary>
    TRIGGER,
    TARGET,
    WEAPON,
}
