/// <summary>
/// Holds a single value, ATTACK = 0, so a default-initialised field reads as ATTACK.
/// </summary>
public enum HITDATA_TYPE
{
	ATTACK = 0,		// 攻撃(ダメージを与える)
}
