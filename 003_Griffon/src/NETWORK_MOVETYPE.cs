/// <summary>
/// Network move kind: NORMAL is 0, and TELEPORT takes 1 implicitly.
/// </summary>
public enum NETWORK_MOVETYPE
{
	NORMAL = 0,
	TELEPORT
}
