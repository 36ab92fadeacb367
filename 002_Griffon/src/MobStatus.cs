/// <summary>
/// モブ用ステータスIndex
/// </summary>
public enum MobStatus
{
	MaxHp,
	STRENGTH,
	MAGICAL_ATTACK,
	VITALITY,
	MAGICAL_DEFENSE,
	DEXTERITY,
	AGILITY,
	/// <summary>
	/// Max is not a status; it counts the entries, so new ones must go before it.
	/// </summary>
	Max,
}
