/// <summary>
/// Two-way facing value, where RIGHT is 0 and LEFT is 1.
/// </summary>
public enum DIRECTION
{
	RIGHT,
	LEFT,
}
