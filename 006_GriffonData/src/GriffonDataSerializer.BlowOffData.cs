/*
 * Converts BlowOffData, AchievementTableData, DescriptionDisplayData and the
 * DescriptionDisplayTexType enum to and from protobuf wire format by calling protobuf-net's
 * ProtoReader and ProtoWriter directly, with static Read and Write overloads chosen by the type of
 * the instance parameter. Each message Read loops over field headers until ReadFieldHeader returns
 * zero, creates the object lazily, fills the member that matches the field number and skips
 * unknown numbers. Each message Write emits a field only when its value differs from zero or null,
 * so a reader that gets nothing for that field keeps the type's default. Enum members are mapped
 * to and from explicit integers by switches, and unmapped values go to ThrowEnumException.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using GriffonData;

public sealed partial class GriffonDataSerializer : TypeModel {
	/// <summary>
	/// Reads one BlowOffData message. A non-null instance passed in is filled in place, so members
	/// absent from the stream keep their current values. A null instance is replaced by a new
	/// object when the first field arrives, or at the end of the message. Field numbers 1 to 8 map
	/// to angleDegree through otherInvincibleTime in declaration order, and 9 maps to id.
	/// </summary>
	private static GriffonData.BlowOffData Read(GriffonData.BlowOffData instance, ProtoReader source) {
		// Holds the decoded ConditionAction for field 9; it starts at the enum default and is
		// overwritten in every non-throwing branch of the inner switch.
		global::ConditionAction tmpEnum = default(global::ConditionAction);
		global::System.Int32 num, tmp;

		// ReadFieldHeader returns the next field number and zero at the end of the message, which
		// ends the loop; each case ends with continue to fetch the next header.
		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:// BlowOffData.angleDegree
					// Creates the object on first use and registers it with the reader through
					// NoteObject before any member is set; the same guard is repeated in every
					// case because any field may arrive first.
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					// Field 1 is a varint, so for example the bytes 08 2D give tag (1 << 3) | 0 =
					// 8 and value 0x2D, which sets angleDegree to 45.
					tmp = source.ReadInt32();
					instance.angleDegree = tmp;
					continue;

				case 2:// BlowOffData.angleRadian
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					// tmp2 is declared inside case 2 but is in scope for the whole switch block,
					// so cases 4 to 8 reuse it; each case assigns it before reading it, which
					// satisfies definite assignment.
					global::System.Single tmp2;
					// ReadSingle reads a 32-bit float; angleRadian comes from its own field and is
					// not derived from angleDegree here.
					tmp2 = source.ReadSingle();
					instance.angleRadian = tmp2;
					continue;

				case 3:// BlowOffData.blowOffValue
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.blowOffValue = tmp;
					continue;

				case 4:// BlowOffData.initialSpeed
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp2 = source.ReadSingle();
					instance.initialSpeed = tmp2;
					continue;

				case 5:// BlowOffData.moveTime
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp2 = source.ReadSingle();
					instance.moveTime = tmp2;
					continue;

				case 6:// BlowOffData.rigidTime
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp2 = source.ReadSingle();
					instance.rigidTime = tmp2;
					continue;

				case 7:// BlowOffData.pvpInvincibleTime
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp2 = source.ReadSingle();
					instance.pvpInvincibleTime = tmp2;
					continue;

				case 8:// BlowOffData.otherInvincibleTime
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp2 = source.ReadSingle();
					instance.otherInvincibleTime = tmp2;
					continue;

				case 9:// BlowOffData.id
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					// Field 9 arrives as a plain integer and is translated one case per value: 0
					// gives NONE, 1 gives SWOON_LEVEL1, and so on up to 110 for MAX. For example,
					// a stored 60 yields BLOW_OFF_0 and 64 yields BLOW_OFF_BACK.
					switch (tmp) {
						case 0:
							tmpEnum = global::ConditionAction.NONE;
							break;
						case 1:
							tmpEnum = global::ConditionAction.SWOON_LEVEL1;
							break;
						case 2:
							tmpEnum = global::ConditionAction.SWOON_LEVEL2;
							break;
						case 3:
							tmpEnum = global::ConditionAction.PARALYSIS;
							break;
						case 4:
							tmpEnum = global::ConditionAction.ELECTRIC_SHOCK;
							break;
						case 5:
							tmpEnum = global::ConditionAction.FEAR;
							break;
						case 6:
							tmpEnum = global::ConditionAction.FREEZE;
							break;
						case 7:
							tmpEnum = global::ConditionAction.SLEEP;
							break;
						case 8:
							tmpEnum = global::ConditionAction.FAINTING;
							break;
						case 9:
							tmpEnum = global::ConditionAction.CHARM;
							break;
						case 10:
							tmpEnum = global::ConditionAction.RAGE;
							break;
						case 11:
							tmpEnum = global::ConditionAction.SLOW;
							break;
						case 12:
							tmpEnum = global::ConditionAction.BLIND;
							break;
						case 13:
							tmpEnum = global::ConditionAction.CONFUSION;
							break;
						case 14:
							tmpEnum = global::ConditionAction.STONE;
							break;
						case 15:
							tmpEnum = global::ConditionAction.SILENCE;
							break;
						case 16:
							tmpEnum = global::ConditionAction.PHYSICS_ATTACK;
							break;
						case 17:
							tmpEnum = global::ConditionAction.PHYSICS_ATTACK_INVALID_BUILDING;
							break;
						case 18:
							tmpEnum = global::ConditionAction.PHYSICS_ATTACK_TO_MOB;
							break;
						case 19:
							tmpEnum = global::ConditionAction.PHYSICS_ATTACK_TO_EXCEPT_MOB;
							break;
						case 20:
							tmpEnum = global::ConditionAction.PHYSICS_DEFENCE;
							break;
						case 21:
							tmpEnum = global::ConditionAction.PHYSICAL_ABSORPTION;
							break;
						case 22:
							tmpEnum = global::ConditionAction.MAGICAL_ATTACK;
							break;
						case 23:
							tmpEnum = global::ConditionAction.MAGICAL_ATTACK_INVALID_BUILDING;
							break;
						case 24:
							tmpEnum = global::ConditionAction.MAGICAL_ATTACK_TO_MOB;
							break;
						case 25:
							tmpEnum = global::ConditionAction.MAGICAL_ATTACK_TO_EXCEPT_MOB;
							break;
						case 26:
							tmpEnum = global::ConditionAction.MAGICAL_DEFENCE;
							break;
						case 27:
							tmpEnum = global::ConditionAction.MAGICAL_ABSORPTION;
							break;
						case 28:
							tmpEnum = global::ConditionAction.ATTRIBUTE_ABSORPTION;
							break;
						case 29:
							tmpEnum = global::ConditionAction.MOVE_SPEED;
							break;
						case 30:
							tmpEnum = global::ConditionAction.PHYSICAL_INVALIDITY;
							break;
						case 31:
							tmpEnum = global::ConditionAction.MAGICAL_INVALIDITY;
							break;
						case 32:
							tmpEnum = global::ConditionAction.ATTRIBUTE_INVALIDITY;
							break;
						case 33:
							tmpEnum = global::ConditionAction.POISON;
							break;
						case 34:
							tmpEnum = global::ConditionAction.DEADLY_POISON;
							break;
						case 35:
							tmpEnum = global::ConditionAction.HIDE;
							break;
						case 36:
							tmpEnum = global::ConditionAction.INVINCIBLE;
							break;
						case 37:
							tmpEnum = global::ConditionAction.BIND;
							break;
						case 38:
							tmpEnum = global::ConditionAction.CANT_TOUCH;
							break;
						case 39:
							tmpEnum = global::ConditionAction.SUPER_ARMOR;
							break;
						case 40:
							tmpEnum = global::ConditionAction.GUARD;
							break;
						case 41:
							tmpEnum = global::ConditionAction.CANT_HIT;
							break;
						case 42:
							tmpEnum = global::ConditionAction.RECOVER;
							break;
						case 43:
							tmpEnum = global::ConditionAction.FIRE_DEFENCE;
							break;
						case 44:
							tmpEnum = global::ConditionAction.WATER_DEFENCE;
							break;
						case 45:
							tmpEnum = global::ConditionAction.WIND_DEFENCE;
							break;
						case 46:
							tmpEnum = global::ConditionAction.EARTH_DEFENCE;
							break;
						case 47:
							tmpEnum = global::ConditionAction.LIGHT_DEFENCE;
							break;
						case 48:
							tmpEnum = global::ConditionAction.DARK_DEFENCE;
							break;
						case 49:
							tmpEnum = global::ConditionAction.MAGIC_INVALID;
							break;
						case 50:
							tmpEnum = global::ConditionAction.RATE_HIT;
							break;
						case 51:
							tmpEnum = global::ConditionAction.RATE_HIT_INVALID_BUILDING;
							break;
						case 52:
							tmpEnum = global::ConditionAction.RATE_EVASION;
							break;
						case 53:
							tmpEnum = global::ConditionAction.FIRE_ATTACK;
							break;
						case 54:
							tmpEnum = global::ConditionAction.WATER_ATTACK;
							break;
						case 55:
							tmpEnum = global::ConditionAction.WIND_ATTACK;
							break;
						case 56:
							tmpEnum = global::ConditionAction.EARTH_ATTACK;
							break;
						case 57:
							tmpEnum = global::ConditionAction.LIGHT_ATTACK;
							break;
						case 58:
							tmpEnum = global::ConditionAction.DARK_ATTACK;
							break;
						case 59:
							tmpEnum = global::ConditionAction.KNOCKBACK;
							break;
						case 60:
							tmpEnum = global::ConditionAction.BLOW_OFF_0;
							break;
						case 61:
							tmpEnum = global::ConditionAction.BLOW_OFF_30;
							break;
						case 62:
							tmpEnum = global::ConditionAction.BLOW_OFF_60;
							break;
						case 63:
							tmpEnum = global::ConditionAction.BLOW_OFF_90;
							break;
						case 64:
							tmpEnum = global::ConditionAction.BLOW_OFF_BACK;
							break;
						case 65:
							tmpEnum = global::ConditionAction.BLOW_OFF_WEAK_0;
							break;
						case 66:
							tmpEnum = global::ConditionAction.BLOW_OFF_WEAK_30;
							break;
						case 67:
							tmpEnum = global::ConditionAction.BLOW_OFF_WEAK_60;
							break;
						case 68:
							tmpEnum = global::ConditionAction.BLOW_OFF_WEAK_90;
							break;
						case 69:
							tmpEnum = global::ConditionAction.KNOCKBACK_FAINT_LV1;
							break;
						case 70:
							tmpEnum = global::ConditionAction.KNOCKBACK_FAINT_LV2;
							break;
						case 71:
							tmpEnum = global::ConditionAction.KNOCKBACK_FAINT_LV3;
							break;
						case 72:
							tmpEnum = global::ConditionAction.ACTIVE_SUPER_ARMOR;
							break;
						case 73:
							tmpEnum = global::ConditionAction.RECOVERY_HP;
							break;
						case 74:
							tmpEnum = global::ConditionAction.RECOVERY_CONDITION;
							break;
						case 75:
							tmpEnum = global::ConditionAction.RECOVERY_COOL_TIME;
							break;
						case 76:
							tmpEnum = global::ConditionAction.PULL_IN;
							break;
						case 77:
							tmpEnum = global::ConditionAction.FORTRESS;
							break;
						case 78:
							tmpEnum = global::ConditionAction.GRAVITATE;
							break;
						case 79:
							tmpEnum = global::ConditionAction.RATE_STRENGTH;
							break;
						case 80:
							tmpEnum = global::ConditionAction.RATE_M_ATTACK;
							break;
						case 81:
							tmpEnum = global::ConditionAction.RATE_VITALITY;
							break;
						case 82:
							tmpEnum = global::ConditionAction.RATE_M_DEFENCE;
							break;
						case 83:
							tmpEnum = global::ConditionAction.RATE_DEXTERITY;
							break;
						case 84:
							tmpEnum = global::ConditionAction.RATE_AGILITY;
							break;
						case 85:
							tmpEnum = global::ConditionAction.PHYSICAL_DAMAGE_REDUCE;
							break;
						case 86:
							tmpEnum = global::ConditionAction.MAGICAL_DAMAGE_REDUCE;
							break;
						case 87:
							tmpEnum = global::ConditionAction.BUILDING_DAMAGE_REDUCE;
							break;
						case 88:
							tmpEnum = global::ConditionAction.ABLAZE;
							break;
						case 89:
							tmpEnum = global::ConditionAction.WEAK_ATTRIBUTE_PROBABILITY_REDUCE;
							break;
						case 90:
							tmpEnum = global::ConditionAction.DAMAGE_FIRE;
							break;
						case 91:
							tmpEnum = global::ConditionAction.ENDURANCE;
							break;
						case 92:
							tmpEnum = global::ConditionAction.BREAK_STACK;
							break;
						case 93:
							tmpEnum = global::ConditionAction.RAGE_STACK;
							break;
						case 94:
							tmpEnum = global::ConditionAction.SENTENCE_OF_DEATH;
							break;
						case 95:
							tmpEnum = global::ConditionAction.SHORTENING_COOL_TIME;
							break;
						case 96:
							tmpEnum = global::ConditionAction.REGENERATION_HP;
							break;
						case 97:
							tmpEnum = global::ConditionAction.CHARACTER_THROUGH;
							break;
						case 98:
							tmpEnum = global::ConditionAction.STANDBY_ENDURANCE;
							break;
						case 99:
							tmpEnum = global::ConditionAction.INVINCIBLE_VANISHED;
							break;
						case 100:
							tmpEnum = global::ConditionAction.CLUTCH_RELEASE;
							break;
						case 101:
							tmpEnum = global::ConditionAction.SWALLOW_RELEASE;
							break;
						case 102:
							tmpEnum = global::ConditionAction.EXTERNAL_VERTICAL_FORCE;
							break;
						case 103:
							tmpEnum = global::ConditionAction.EXTERNAL_HORIZONTAL_FORCE;
							break;
						case 104:
							tmpEnum = global::ConditionAction.FIRE_RESISTANCE;
							break;
						case 105:
							tmpEnum = global::ConditionAction.EARTH_RESISTANCE;
							break;
						case 106:
							tmpEnum = global::ConditionAction.WATER_RESISTANCE;
							break;
						case 107:
							tmpEnum = global::ConditionAction.WIND_RESISTANCE;
							break;
						case 108:
							tmpEnum = global::ConditionAction.LIGHT_RESISTANCE;
							break;
						case 109:
							tmpEnum = global::ConditionAction.DARK_RESISTANCE;
							break;
						case 110:
							tmpEnum = global::ConditionAction.MAX;
							break;
						default:
							// Any integer outside 0 to 110 reaches ThrowEnumException, which the
							// trailing note marks as throwing, so control never falls through to
							// the assignment with an unknown value.
							source.ThrowEnumException(typeof(global::ConditionAction), tmp);
							// throws
							break;
					}
					// Reached only after a matching case has set tmpEnum, because the default
					// branch throws first.
					instance.id = tmpEnum;
					continue;

				// An unknown field number still creates the object. SkipField then discards its
				// payload so the next header is read at the right position. Here break leaves only
				// the switch, so the while loop goes on reading.
				default:
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					source.SkipField();
					break;
			}
		}
		// Covers an empty message: with no fields the loop never creates the object, so a fresh
		// BlowOffData with every member at its default is returned instead of null.
		if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
		return instance;
	}
	/// <summary>
	/// Writes AchievementTableData fields 1 to 7 in ascending order, numbered to match the Read
	/// overload for the same type. Only the exact type is accepted, and a subclass instance goes to
	/// ThrowUnexpectedSubtype. The instance must be non-null, since GetType is called on it first.
	/// </summary>
	private static void Write(GriffonData.AchievementTableData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(GriffonData.AchievementTableData)) { ThrowUnexpectedSubtype(typeof(GriffonData.AchievementTableData), instance.GetType()); }
		global::System.Int32 tmp;
		tmp = instance.id;
		// Zero is not written; Read leaves id at 0 when field 1 is absent from a new object, so
		// the round trip still gives 0.
		if(tmp != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}

		tmp = instance.parentId;
		if(tmp != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}

		tmp = instance.maxCount;
		if(tmp != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}

		// titleType is nullable. Null writes nothing at all, while any value writes field 4 and
		// then its mapped integer. For example, PVP becomes header (4 << 3) | 0 = 32 followed by
		// 6.
		global::System.Nullable<Solleren.Griffon.Network.ACHIEVEMENT_KIND> nullable3;
		nullable3 = instance.titleType;
		if(nullable3 != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			// GetValueOrDefault returns the held value here, because the null case was excluded
			// just above.
			switch (nullable3.GetValueOrDefault()) {
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.PROPERTY:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.CHARACTER_LEVEL:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.AREA:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.ITEM:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.LIMITED_BOSS:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.PVP:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.RANKING:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.SHOP_ITEM:
					ProtoWriter.WriteInt32(8, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.QUEST:
					ProtoWriter.WriteInt32(9, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.FRIEND:
					ProtoWriter.WriteInt32(10, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.CHARACTER_INFO:
					ProtoWriter.WriteInt32(11, dest);
					break;
				default:
					// A value not listed above reaches ThrowEnumException after field header 4 has
					// already been written to dest.
					ProtoWriter.ThrowEnumException(dest, nullable3.GetValueOrDefault());
					break;
			}
		}
		string str;
		str = instance.title;
		// A null title is skipped entirely, so the Read side leaves title untouched when field 5
		// is missing.
		if(str != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}

		str = instance.description;
		if(str != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}

		// rewardId follows the same zero-skipping rule as id, as field 7.
		tmp = instance.rewardId;
		if(tmp != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}

	}
	/// <summary>
	/// Reads AchievementTableData, mirroring the Write above: fields 1 to 3 and 7 are plain ints, 4
	/// is the achievement kind, and 5 and 6 are strings. Lazy creation, NoteObject registration and
	/// skipping of unknown fields work as in the BlowOffData reader.
	/// </summary>
	private static GriffonData.AchievementTableData Read(GriffonData.AchievementTableData instance, ProtoReader source) {
		global::Solleren.Griffon.Network.ACHIEVEMENT_KIND tmpEnum = default(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND);
		global::System.Int32 num, tmp;

		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:// AchievementTableData.id
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.id = tmp;
					continue;

				case 2:// AchievementTableData.parentId
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.parentId = tmp;
					continue;

				case 3:// AchievementTableData.maxCount
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.maxCount = tmp;
					continue;

				case 4:// AchievementTableData.titleType
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					global::System.Nullable<global::Solleren.Griffon.Network.ACHIEVEMENT_KIND> tmpNullable;
					tmp = source.ReadInt32();
					// Only 1 to 11 are mapped, each to the same member that Write emits it for, so
					// PVP written as 6 reads back as PVP; any other integer, including 0, goes to
					// ThrowEnumException.
					switch (tmp) {
						case 1:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.PROPERTY;
							break;
						case 2:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.CHARACTER_LEVEL;
							break;
						case 3:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.AREA;
							break;
						case 4:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.ITEM;
							break;
						case 5:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.LIMITED_BOSS;
							break;
						case 6:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.PVP;
							break;
						case 7:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.RANKING;
							break;
						case 8:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.SHOP_ITEM;
							break;
						case 9:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.QUEST;
							break;
						case 10:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.FRIEND;
							break;
						case 11:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.CHARACTER_INFO;
							break;
						default:
							source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND), tmp);
							// throws
							break;
					}
					// Wrapping the decoded value gives titleType a value; a message without field
					// 4 leaves titleType as the instance held it, which is null for a newly
					// created object.
					tmpNullable = new global::System.Nullable<Solleren.Griffon.Network.ACHIEVEMENT_KIND>(tmpEnum);
					instance.titleType = tmpNullable;
					continue;

				case 5:// AchievementTableData.title
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					// str is declared in case 5 but is in scope for the whole switch block, which
					// lets case 6 reuse it for description.
					string str;
					str = source.ReadString();
					// Only a non-null result from ReadString replaces title; otherwise the
					// existing value stays.
					if(str != null){instance.title = str;}
					continue;

				case 6:// AchievementTableData.description
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					str = source.ReadString();
					if(str != null){instance.description = str;}
					continue;

				case 7:// AchievementTableData.rewardId
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.rewardId = tmp;
					continue;

				default:
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					source.SkipField();
					break;
			}
		}
		if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
		return instance;
	}
	/// <summary>
	/// Writes DescriptionDisplayData fields 1 to 4 with the same exact-type check and zero-or-null
	/// skipping as the AchievementTableData writer.
	/// </summary>
	private static void Write(GriffonData.DescriptionDisplayData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(GriffonData.DescriptionDisplayData)) { ThrowUnexpectedSubtype(typeof(GriffonData.DescriptionDisplayData), instance.GetType()); }
		global::System.Int32 num;
		num = instance.id;
		if(num != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		num = instance.picture_id;
		if(num != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		string str;
		str = instance.text;
		if(str != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}

		global::GriffonData.DescriptionDisplayTexType tmpEnum;
		tmpEnum = instance.tex_type;
		// tex_type is written only when its integer value is non-zero, so None (0) is left out,
		// and the reader falls back to the default, which is None.
		if((global::System.Int32)tmpEnum != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			switch (tmpEnum) {
				case global::GriffonData.DescriptionDisplayTexType.None:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case global::GriffonData.DescriptionDisplayTexType.Vip:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case global::GriffonData.DescriptionDisplayTexType.Placer:
					ProtoWriter.WriteInt32(2, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, tmpEnum);
					break;
			}
		}

	}
	/// <summary>
	/// Reads DescriptionDisplayData: fields 1 and 2 are ints, 3 is the text string, and 4 is the
	/// texture type decoded by the inner switch. Lazy creation and skipping work as in the other
	/// readers.
	/// </summary>
	private static GriffonData.DescriptionDisplayData Read(GriffonData.DescriptionDisplayData instance, ProtoReader source) {
		global::GriffonData.DescriptionDisplayTexType tmpEnum = default(global::GriffonData.DescriptionDisplayTexType);
		global::System.Int32 num, tmp;

		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:// DescriptionDisplayData.id
					if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.id = tmp;
					continue;

				case 2:// DescriptionDisplayData.picture_id
					if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.picture_id = tmp;
					continue;

				case 3:// DescriptionDisplayData.text
					if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
					global::System.String tmp2;
					tmp2 = source.ReadString();
					if(tmp2 != null){instance.text = tmp2;}
					continue;

				case 4:// DescriptionDisplayData.tex_type
					if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					// Integers 0, 1 and 2 map to None, Vip and Placer; any other value goes to
					// ThrowEnumException.
					switch (tmp) {
						case 0:
							tmpEnum = global::GriffonData.DescriptionDisplayTexType.None;
							break;
						case 1:
							tmpEnum = global::GriffonData.DescriptionDisplayTexType.Vip;
							break;
						case 2:
							tmpEnum = global::GriffonData.DescriptionDisplayTexType.Placer;
							break;
						default:
							source.ThrowEnumException(typeof(global::GriffonData.DescriptionDisplayTexType), tmp);
							// throws
							break;
					}
					// A later field 4 in the same message overwrites this value, as with every
					// member here, because each assignment simply replaces the previous one.
					instance.tex_type = tmpEnum;
					continue;

				default:
					if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
					source.SkipField();
					break;
			}
		}
		if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
		return instance;
	}
	/// <summary>
	/// Writes the enum as a standalone value. It always writes field 1 with a varint, even for
	/// None, unlike the member write above, which leaves out zero. None, Vip and Placer map to 0, 1
	/// and 2, and any other value reaches ThrowEnumException after the header has been written.
	/// </summary>
	private static void Write(GriffonData.DescriptionDisplayTexType instance, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		global::GriffonData.DescriptionDisplayTexType tmp;
		tmp = instance;
		switch (tmp) {
			case global::GriffonData.DescriptionDisplayTexType.None:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case global::GriffonData.DescriptionDisplayTexType.Vip:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case global::GriffonData.DescriptionDisplayTexType.Placer:
				ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, tmp);
				break;
		}

	}
	/// <summary>
	/// Decodes a bare enum value by calling ReadInt32 without reading a field header, so the caller
	/// must have consumed the header already. The instance parameter is never read and only selects
	/// this overload.
	/// </summary>
	private static GriffonData.DescriptionDisplayTexType Read(GriffonData.DescriptionDisplayTexType instance, ProtoReader source) {
		global::GriffonData.DescriptionDisplayTexType num = default(global::GriffonData.DescriptionDisplayTexType);
		global::System.Int32 tmp;

		tmp = source.ReadInt32();
		switch (tmp) {
			case 0:
				num = global::GriffonData.DescriptionDisplayTexType.None;
				break;
			case 1:
				num = global::GriffonData.DescriptionDisplayTexType.Vip;
				break;
			case 2:
				num = global::GriffonData.DescriptionDisplayTexType.Placer;
				break;
			default:
				source.ThrowEnumException(typeof(global::GriffonData.DescriptionDisplayTexType), tmp);
				// throws
				break;
		}
		return num;
	}
}
