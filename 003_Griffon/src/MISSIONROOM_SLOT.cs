using Griffon.mission_protocol;

/// <summary>
/// Slot statuses of roomslotdetail_struct, which the server sends as enum_slotstatus. OCCUPIED
/// (a slot taken by a member whose player information has not come yet) is named nowhere else;
/// its value is chosen here as enum_slotstatus.reserved.
/// </summary>
public enum MISSIONROOM_SLOT : uint
{
	OCCUPIED = (uint)enum_slotstatus.reserved,
}
