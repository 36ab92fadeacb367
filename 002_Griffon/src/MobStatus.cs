/// <summary>
/// モブ用ステータスIndex
/// </summary>
public enum MobStatus
{
	MaxHp,
	Strength,
	MagicAttack,
	Vitality,
	MagicDefense,
	Dexterity,
	Agility,
	/// <summary>
	/// Max is not a status; it counts the entries, so new ones must go before it.
	/// </summary>
	Max,
}
