using Griffon.mission_protocol;

/// <summary>
/// Slot member statuses sent with request_standbyroom_update_slotmemberstatus, whose argument
/// the other callers give as enum_slotstatus. Nothing else names these two, so their values are
/// chosen here: WORLD_LOADED is the standby status (2) that QuestScene and BattleScene send once
/// the world is loaded, BATTLE_STARTED the character change status the switch window is open for.
/// </summary>
public enum SLOT_MEMBER_STATUS : uint
{
	STATUS_WORLD_LOADED = (uint)enum_slotstatus.S_STANDBY,
	STATUS_BATTLE_STARTED = (uint)enum_slotstatus.characterchange,
}
