/// <summary>
/// Values for slot 0 of the private flag that a scene sends with update_privateflag before
/// request_ready. Slot 0 holds CharacterPrivateFlag's system bits; the value is chosen here as the
/// one ChatRoomScene sends at the same point (idle and move normal), as nothing else names it.
/// </summary>
public enum FLAG_ID : uint
{
	FLAG_FRIEND_ID_NO_ACCEPT_BATTLE_JOIN = CharacterPrivateFlag.InitalSystemFlag,
}
