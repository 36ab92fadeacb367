/// <summary>
/// Bit values: CONDITION is 1, DEAD is 2 and DEAD_BLOWOFF is 4, so they combine without overlap
/// under bitwise OR.
/// </summary>
public enum IMMOBILIZED_FLAG
{
	NONE = 0,
	CONDITION = 1 <<0,
	DEAD = 1 <<1,
	DEAD_BLOWOFF = 4,
}
