namespace Griffon.mission_protocol
{
	/// <summary>
	/// The standby room's matchmaking state, as StandbyPvPRoomUI sends it with
	/// request_room_statuschange while it polls (S_TRYING) and when it stops (S_STANDBY). Nothing
	/// gives the numbers: they are guessed.
	/// </summary>
	public enum enum_room_status
	{
		S_STANDBY = 0,
		S_TRYING = 1,
	}
}
