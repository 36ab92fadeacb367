using GriffonData;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;

/// <summary>
/// What a player's model is built from: job and gender (which choose the model type and motion
/// category), face, hair, the model ids of the visible equipment, and which toggleable pieces
/// are shown. Filled from a server character, a battle player record or a guild member.
/// </summary>
public class PlayerModelData
{
	public JOB job;
	public GENDER gender;
	public int face;
	public int hairstyle;
	public int haircolor;
	public int head;
	public int body;
	public int leg;
	public int accessory1;
	public int accessory2;
	public int weaponLeft;
	public int weaponRight;
	public uint showFlags;

	public PlayerModelData()
	{
	}

	public PlayerModelData(CharacterInfo info)
	{
		SetCharacterInfo(info);
	}

	public PlayerModelData(playerinformation info)
	{
		SetPlayerInfo(info);
	}

	/// <summary>A chat room member: looks and equipment laid out as in a battle player record.</summary>
	public PlayerModelData(ChatRoomMemberInfo info)
	{
		playerinformation player = new playerinformation();
		player.objectid = info.ObjectID;
		player.avatar.avatar = info.Avatar;
		player.avatar.visibleflag = info.VisibleFlag;
		player.equip_item = info.EquipItem;
		SetPlayerInfo(player);
	}

	public MODEL_TYPE ModelType()
	{
		// As CharacterInfoExtensions.ModelType: every gender but MALE gets the FEMALE model.
		return gender == GENDER.MALE ? MODEL_TYPE.MLDX : MODEL_TYPE.FEMALE;
	}

	public uint ModelCategory()
	{
		return (uint)JobTableHelper.GetMotionType(job);
	}

	public void SetCharacterInfo(CharacterInfo info)
	{
		job = (JOB)info.JobCode;
		gender = (GENDER)info.Gender;
		face = info.Face;
		hairstyle = info.Hairstyle;
		haircolor = info.Haircolor;
		head = EquipModelID(info.EquipHead);
		body = EquipModelID(info.EquipBody);
		leg = EquipModelID(info.EquipLeg);
		accessory1 = EquipModelID(info.EquipAccessory1);
		accessory2 = EquipModelID(info.EquipAccessory2);
		weaponLeft = EquipModelID(info.EquipWeaponLeft);
		weaponRight = EquipModelID(info.EquipWeaponRight);
		showFlags = (uint)info.ShowToggleableEquipment;
	}

	public void SetMemberInfo(MemberInfo info)
	{
		job = (JOB)info.JobCode;
		gender = (GENDER)info.Gender;
		face = info.Face;
		hairstyle = info.Hairstyle;
		haircolor = info.Haircolor;
		head = EquipModelID(info.EquipHead);
		body = EquipModelID(info.EquipBody);
		accessory1 = EquipModelID(info.EquipAccessory1);
		accessory2 = EquipModelID(info.EquipAccessory2);
	}

	/// <summary>
	/// A battle player record: its avatar array holds face, hairstyle, hair colour, job and
	/// gender at 0 to 4 (as PlayerInformationExtensions.Convert writes them), its equipment the
	/// items by EQUIPPED_POSITION.
	/// </summary>
	public void SetPlayerInfo(playerinformation info)
	{
		uint[] avatar = info.avatar.avatar;
		if (avatar != null && avatar.Length > (int)ITEM_TYPE.SEX)
		{
			face = (int)avatar[0];
			hairstyle = (int)avatar[1];
			haircolor = (int)avatar[2];
			job = (JOB)avatar[(int)avatar_info_type.JOB];
			gender = (GENDER)avatar[(int)ITEM_TYPE.SEX];
		}
		showFlags = info.avatar.visibleflag;
		head = EquipModelID(info, EQUIPPED_POSITION.HEAD);
		body = EquipModelID(info, EQUIPPED_POSITION.BODY);
		leg = EquipModelID(info, EQUIPPED_POSITION.LEG);
		accessory1 = EquipModelID(info, EQUIPPED_POSITION.ACCESSORY_1);
		accessory2 = EquipModelID(info, EQUIPPED_POSITION.ACCESSORY_2);
		weaponLeft = EquipModelID(info, EQUIPPED_POSITION.WEAPON_LEFT);
		weaponRight = EquipModelID(info, EQUIPPED_POSITION.WEAPON_RIGHT);
	}

	private static int EquipModelID(playerinformation info, EQUIPPED_POSITION position)
	{
		if (info.equip_item == null || info.equip_item.Length <= (int)position)
		{
			return 0;
		}
		return EquipModelID((int)info.equip_item[(int)position].masterid);
	}

	/// <summary>The model of an equipment item; 0 (no model) for an empty slot or an unknown item.</summary>
	private static int EquipModelID(int itemID)
	{
		if (itemID == 0)
		{
			return 0;
		}
		EquipmentItem equip = EquipmentItemTableHelper.GetEquipItem(itemID);
		return equip != null ? equip.model_id : 0;
	}
}
