/// <summary>
/// Prefix arguments that say how a prefix value is applied, passed as GetAllPrefixValue's int
/// argument. RATE (a percentage, as the cooldown decrease) appears nowhere else; its value is
/// chosen here.
/// </summary>
public static class PREFIX_CALC_TYPE
{
	public const int RATE = 1;
}
