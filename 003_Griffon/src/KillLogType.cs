/// <summary>
/// Kill log causes numbered 0, 1 and 2: Dead, Buff and Suicide.
/// </summary>
public enum KillLogType
{
	Dead = 0,
	Buff,
	Suicide,
}
