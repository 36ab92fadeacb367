using UnityEngine;

/// <summary>
/// One entry of the PvP kill log; Type tells which kind of entry it is.
/// </summary>
public class KillLogBaseInfo
{
	public KillLogType Type { get; private set; }

	public KillLogBaseInfo(KillLogType type)
	{
		Type = type;
	}
}

/// <summary>
/// Log entry for one character killed by another; the killing fields stay at defaults when the
/// killer was unknown.
/// </summary>
public class KillLogDeadInfo : KillLogBaseInfo
{
	public string killedName;
	public int killedTeamId;
	public string killingName;
	public int killingTeamId;
	public KillLogDeadInfo():base(KillLogType.Dead)
	{

	}
}

public class KillLogSuicideInfo:KillLogBaseInfo
{
	public string name;
	public int teamId;
	public KillLogSuicideInfo():base(KillLogType.Suicide)
	{

	}
}

public class KillLogBuffInfo:KillLogBaseInfo
{
	public string name;
	public uint targetStatus;
	public int statusUp;
	public KillLogBuffInfo():base(KillLogType.Buff)
	{

	}
}
