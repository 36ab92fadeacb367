using Griffon.mission_protocol;
using Solleren.Griffon.Network;

/// <summary>
/// A character in the chat room, as the room server sent it (chatroomcharacterinformation):
/// who it is, its guild, its looks and its place.
/// </summary>
public class ChatRoomMemberInfo
{
	public uint ObjectID { get; private set; }
	public string Name { get; private set; }
	public string GuildName { get; private set; }
	public uint AllianceID { get; private set; }
	public int UserID { get; private set; }
	public int CharacterID { get; private set; }

	/// <summary>Face, hair, job, gender and costumes, laid out as in playerinformation's avatar.</summary>
	public uint[] Avatar { get; private set; }
	public uint VisibleFlag { get; private set; }
	public equip_item_struct[] EquipItem { get; private set; }

	/// <summary>Level, team, HP and position; the room's move commands update the position in place.</summary>
	public baseinformation BaseInfo;

	public int Stamina { get; private set; }
	public ulong StaminaUpdateAt { get; private set; }

	/// <summary>The battle potential: the low 16 bits of the evaluation (the battle level is above them).</summary>
	public uint BattlePotential { get; private set; }

	public ChatRoomMemberInfo(chatroomcharacterinformation info)
	{
		Update(ref info);
	}

	public bool IsBelongGuild
	{
		get { return !string.IsNullOrEmpty(GuildName); }
	}

	public JOB Job
	{
		get { return Avatar != null && Avatar.Length > 3 ? (JOB)Avatar[3] : JOB.NONE; }
	}

	public void Update(ref chatroomcharacterinformation info)
	{
		ObjectID = info.objectid;
		Name = info.personaldata.name;
		GuildName = info.guildname;
		AllianceID = info.personaldata.allianceid;
		UserID = (int)info.personaldata.user_id;
		CharacterID = (int)info.personaldata.character_id;
		Avatar = info.avatar.avatar;
		VisibleFlag = info.avatar.visibleflag;
		EquipItem = info.equip_item;
		BaseInfo = info.baseinfo;
		Stamina = (int)info.personaldata.stamina.stamina;
		StaminaUpdateAt = info.personaldata.stamina.updated_at;
		BattlePotential = info.personaldata.evaluation & 0xFFFF;
	}
}
