using System;
using ProtoBuf;
using ProtoBuf.Meta;
using GriffonData;

public sealed partial class GriffonDataSerializer : TypeModel {
	/// <summary>
	/// Reads knockback parameters for one action. Fields may come in any order; a field that is
	/// absent keeps its value from the passed instance, or the default for a new one.
	/// </summary>
	private static GriffonData.BlowOffData Read(GriffonData.BlowOffData instance, ProtoReader source) {
		global::ConditionAction tmpEnum = default(global::ConditionAction);
		global::System.Int32 num, tmp;

		while((num = source.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:// BlowOffData.angleDegree
					// The instance is created lazily and registered with NoteObject on the first
					// field, so the reader can track it while the rest of the message is read.
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					tmp = source.ReadInt32();
					instance.angleDegree = tmp;
					continue;

				case 2:// BlowOffData.angleRadian
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					// The float fields come in as 32-bit values and are assigned as read; nothing
					// here checks the range, including negative times or angleDegree against
					// angleRadian.
					global::System.Single tmp2;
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
					// The action number must be 0 to 110. Any other value throws, so the whole
					// record fails to load instead of keeping an unknown action.
					switch (tmp) {
						case 0:
							// Wire 0 maps to the first member, which is also the value of a record
							// where field 9 is absent.
							tmpEnum = global::ConditionAction.Failed;
							break;
						case 1:
							tmpEnum = global::ConditionAction.Move;
							break;
						case 2:
							tmpEnum = global::ConditionAction.Attack;
							break;
						case 3:
							tmpEnum = global::ConditionAction.Parry;
							break;
						case 4:
							tmpEnum = global::ConditionAction.Damage;
							break;
						case 5:
							tmpEnum = global::ConditionAction.BlowOff;
							break;
						case 6:
							tmpEnum = global::ConditionAction.Stun;
							break;
						case 7:
							tmpEnum = global::ConditionAction.MagicCircleCreate;
							break;
						case 8:
							tmpEnum = global::ConditionAction.Growup;
							break;
						case 9:
							tmpEnum = global::ConditionAction.Dead;
							break;
						case 10:
							tmpEnum = global::ConditionAction.PropertyEffectMining;
							break;
						case 11:
							tmpEnum = global::ConditionAction.Trap;
							break;
						case 12:
							tmpEnum = global::ConditionAction.FallDown;
							break;
						case 13:
							tmpEnum = global::ConditionAction.GrowingEnd;
							break;
						case 14:
							tmpEnum = global::ConditionAction.PropertyEffectRe;
							break;
						case 15:
							tmpEnum = global::ConditionAction.PropertyEffectMagic;
							break;
						case 16:
							tmpEnum = global::ConditionAction.PropertyEffectArmor;
							break;
						case 17:
							tmpEnum = global::ConditionAction.PropertyEffectWeapon;
							break;
						case 18:
							tmpEnum = global::ConditionAction.PropertyDurationMomoka;
							break;
						case 19:
							tmpEnum = global::ConditionAction.PropertyAreaEffect;
							break;
						case 20:
							tmpEnum = global::ConditionAction.PropertyActiveMagic;
							break;
						case 21:
							tmpEnum = global::ConditionAction.PropertyActiveRe;
							break;
						case 22:
							tmpEnum = global::ConditionAction.PropertyActiveWeapon;
							break;
						case 23:
							tmpEnum = global::ConditionAction.PropertyActiveArmor;
							break;
						case 24:
							tmpEnum = global::ConditionAction.PropertyEffectPoopy;
							break;
						case 25:
							tmpEnum = global::ConditionAction.PropertyPenalty;
							break;
						case 26:
							tmpEnum = global::ConditionAction.PropertyHendaSyamu;
							break;
						case 27:
							tmpEnum = global::ConditionAction.PropertyHekerikun;
							break;
						case 28:
							tmpEnum = global::ConditionAction.PropertyBokunoMaho;
							break;
						case 29:
							tmpEnum = global::ConditionAction.PropertyNadeNade;
							break;
						case 30:
							tmpEnum = global::ConditionAction.PropertyAbsorption;
							break;
						case 31:
							tmpEnum = global::ConditionAction.PropertyRiv;
							break;
						case 32:
							tmpEnum = global::ConditionAction.PropertyMikori;
							break;
						case 33:
							tmpEnum = global::ConditionAction.PropertyAtama;
							break;
						case 34:
							tmpEnum = global::ConditionAction.PropertyBombGrip;
							break;
						case 35:
							tmpEnum = global::ConditionAction.PropertyChariness;
							break;
						case 36:
							tmpEnum = global::ConditionAction.PropertyHoldItem;
							break;
						case 37:
							tmpEnum = global::ConditionAction.PropertyBoomerang;
							break;
						case 38:
							tmpEnum = global::ConditionAction.PropertyContinuousAttackWait;
							break;
						case 39:
							tmpEnum = global::ConditionAction.PropertyContinuousAttackEnd;
							break;
						case 40:
							tmpEnum = global::ConditionAction.PropertyZokuseiFlick;
							break;
						case 41:
							tmpEnum = global::ConditionAction.PropertyZokuseiFree;
							break;
						case 42:
							tmpEnum = global::ConditionAction.PropertyGameTechnique;
							break;
						case 43:
							tmpEnum = global::ConditionAction.ZokuseiSyotokuWeapon;
							break;
						case 44:
							tmpEnum = global::ConditionAction.ZokuseiSyotokuRe;
							break;
						case 45:
							tmpEnum = global::ConditionAction.ZokuseiSyotokuArmor;
							break;
						case 46:
							tmpEnum = global::ConditionAction.ZokuseiSyotokuMagic;
							break;
						case 47:
							tmpEnum = global::ConditionAction.MapDash;
							break;
						case 48:
							tmpEnum = global::ConditionAction.BossEventCinemaStart;
							break;
						case 49:
							tmpEnum = global::ConditionAction.BossEventNarrationStart;
							break;
						case 50:
							tmpEnum = global::ConditionAction.BossEventNarrationEnd;
							break;
						case 51:
							tmpEnum = global::ConditionAction.BossEventBattleStart;
							break;
						case 52:
							tmpEnum = global::ConditionAction.BossEventBattleInit;
							break;
						case 53:
							tmpEnum = global::ConditionAction.BossBattleStart;
							break;
						case 54:
							tmpEnum = global::ConditionAction.BossBattleNarrationStart;
							break;
						case 55:
							tmpEnum = global::ConditionAction.BossBattleNarrationEnd;
							break;
						case 56:
							tmpEnum = global::ConditionAction.BossBattle1OneLifeDead;
							break;
						case 57:
							tmpEnum = global::ConditionAction.BossBattle2OneLifeDead;
							break;
						case 58:
							tmpEnum = global::ConditionAction.BossBattle2TwoLifeDead;
							break;
						case 59:
							tmpEnum = global::ConditionAction.BossBattle3OneLifeDead;
							break;
						case 60:
							tmpEnum = global::ConditionAction.BossBattle3TwoLifeDead;
							break;
						case 61:
							tmpEnum = global::ConditionAction.BossBattle3ThreeLifeDead;
							break;
						case 62:
							tmpEnum = global::ConditionAction.BossBattle4OneLifeDead;
							break;
						case 63:
							tmpEnum = global::ConditionAction.BossBattle4TwoLifeDead;
							break;
						case 64:
							tmpEnum = global::ConditionAction.BossBattle4ThreeLifeDead;
							break;
						case 65:
							tmpEnum = global::ConditionAction.BossBattle5OneLifeDead;
							break;
						case 66:
							tmpEnum = global::ConditionAction.BossBattle5TwoLifeDead;
							break;
						case 67:
							tmpEnum = global::ConditionAction.BossBattle5ThreeLifeDead;
							break;
						case 68:
							tmpEnum = global::ConditionAction.BossBattle5FourLifeDead;
							break;
						case 69:
							tmpEnum = global::ConditionAction.BossBattle6OneLifeDead;
							break;
						case 70:
							tmpEnum = global::ConditionAction.BossBattle6TwoLifeDead;
							break;
						case 71:
							tmpEnum = global::ConditionAction.BossBattle6ThreeLifeDead;
							break;
						case 72:
							tmpEnum = global::ConditionAction.BossBattle7OneLifeDead;
							break;
						case 73:
							tmpEnum = global::ConditionAction.BossBattle7TwoLifeDead;
							break;
						case 74:
							tmpEnum = global::ConditionAction.BossBattle7ThreeLifeDead;
							break;
						case 75:
							tmpEnum = global::ConditionAction.BossBattle7FourLifeDead;
							break;
						case 76:
							tmpEnum = global::ConditionAction.BossBattle8OneLifeDead;
							break;
						case 77:
							tmpEnum = global::ConditionAction.BossBattle8TwoLifeDead;
							break;
						case 78:
							tmpEnum = global::ConditionAction.BossBattle8ThreeLifeDead;
							break;
						case 79:
							tmpEnum = global::ConditionAction.BossBattle8FourLifeDead;
							break;
						case 80:
							tmpEnum = global::ConditionAction.BossRescueOneLifeDead;
							break;
						case 81:
							tmpEnum = global::ConditionAction.BossRescueTwoLifeDead;
							break;
						case 82:
							tmpEnum = global::ConditionAction.BossRescueThreeLifeDead;
							break;
						case 83:
							tmpEnum = global::ConditionAction.BossBattleRetire;
							break;
						case 84:
							tmpEnum = global::ConditionAction.BossBattleGameOver;
							break;
						case 85:
							tmpEnum = global::ConditionAction.BossBattleGameOverResult;
							break;
						case 86:
							tmpEnum = global::ConditionAction.BossBattleGameOverComplete;
							break;
						case 87:
							tmpEnum = global::ConditionAction.BossEventNormalClear;
							break;
						case 88:
							tmpEnum = global::ConditionAction.BossEventHeroClear;
							break;
						case 89:
							tmpEnum = global::ConditionAction.BossEventGameOver;
							break;
						case 90:
							tmpEnum = global::ConditionAction.BossBattle1RetryStart;
							break;
						case 91:
							tmpEnum = global::ConditionAction.BossBattle2RetryStart;
							break;
						case 92:
							tmpEnum = global::ConditionAction.BossBattle3RetryStart;
							break;
						case 93:
							tmpEnum = global::ConditionAction.BossBattle4RetryStart;
							break;
						case 94:
							tmpEnum = global::ConditionAction.BossBattle5RetryStart;
							break;
						case 95:
							tmpEnum = global::ConditionAction.BossBattle6RetryStart;
							break;
						case 96:
							tmpEnum = global::ConditionAction.BossBattle7RetryStart;
							break;
						case 97:
							tmpEnum = global::ConditionAction.BossBattle8RetryStart;
							break;
						case 98:
							tmpEnum = global::ConditionAction.Result;
							break;
						case 99:
							tmpEnum = global::ConditionAction.NormalEvent;
							break;
						case 100:
							tmpEnum = global::ConditionAction.ItemGetPlayerMessage;
							break;
						case 101:
							tmpEnum = global::ConditionAction.ItemGetMessage;
							break;
						case 102:
							tmpEnum = global::ConditionAction.Famicom;
							break;
						case 103:
							tmpEnum = global::ConditionAction.TreasureBoxOpen;
							break;
						case 104:
							tmpEnum = global::ConditionAction.ParryGarderobe;
							break;
						case 105:
							tmpEnum = global::ConditionAction.CutMeat;
							break;
						case 106:
							tmpEnum = global::ConditionAction.CutEcstasy;
							break;
						case 107:
							tmpEnum = global::ConditionAction.PropertyDeckHeal;
							break;
						case 108:
							tmpEnum = global::ConditionAction.PropertyHelenFood;
							break;
						case 109:
							tmpEnum = global::ConditionAction.GrowupBattle;
							break;
						case 110:
							tmpEnum = global::ConditionAction.BlowOffBattle;
							break;
						default:
							source.ThrowEnumException(typeof(global::ConditionAction), tmp);
							// throws
							break;
					}
					instance.id = tmpEnum;
					continue;

				// Unknown field numbers are skipped so data carrying extra fields still loads;
				// only the matching known field numbers are bound.
				default:
					if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
					source.SkipField();
					break;
			}
		}
		// An empty message, or one with only unknown fields, still returns a non-null instance
		// with defaults.
		if(instance == null) {instance = new GriffonData.BlowOffData();ProtoReader.NoteObject(instance, source);}
		return instance;
	}
	private static void Write(GriffonData.AchievementTableData instance, ProtoWriter dest) {
		// Only the exact type is accepted; a subclass instance throws rather than being written
		// with only the base fields.
		if(instance.GetType() != typeof(GriffonData.AchievementTableData)) { ThrowUnexpectedSubtype(typeof(GriffonData.AchievementTableData), instance.GetType()); }
		global::System.Int32 tmp;
		tmp = instance.id;
		// Zero is treated as unset and not written. On read the field stays 0, so id 0 and a
		// missing id look the same.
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

		global::System.Nullable<Solleren.Griffon.Network.ACHIEVEMENT_KIND> nullable3;
		nullable3 = instance.titleType;
		// Null titleType writes nothing, and that reads back as null. Any set value, even the
		// first member, is written with a header, so null and set stay distinct on a round trip.
		if(nullable3 != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			// These numbers must match the read switch in the AchievementTableData reader exactly;
			// changing one side alone makes old data throw on read or come back as the wrong kind.
			switch (nullable3.GetValueOrDefault()) {
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.FAILED:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.ADVENTURE_STORY_CLEAR:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_CLEAR:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_BEGINER_INFO_CLEAR:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_WIN:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_SKILL_SLOT_5_WIN:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_DAMAGE_MAX_WIN:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_DAMAGE_MAX_WITH_ADVENTURE_SET_WIN:
					ProtoWriter.WriteInt32(8, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_EXPERT_INFO_CLEAR:
					ProtoWriter.WriteInt32(9, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_EXPERT_INFO_DAMAGE_SET_WIN:
					ProtoWriter.WriteInt32(10, dest);
					break;
				case global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_EXPERT_INFO_WIN:
					ProtoWriter.WriteInt32(11, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, nullable3.GetValueOrDefault());
					break;
			}
		}
		string str;
		str = instance.title;
		// Only null is skipped. An empty string is still written as field 5 with zero length and
		// reads back as an empty string, not null.
		if(str != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}

		str = instance.description;
		if(str != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}

		tmp = instance.rewardId;
		if(tmp != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}

	}
	/// <summary>
	/// Reads one achievement record. Fields may come in any order, and a field number that repeats
	/// overwrites the earlier value. An empty message still returns a new instance with every field
	/// at its default.
	/// </summary>
	private static GriffonData.AchievementTableData Read(GriffonData.AchievementTableData instance, ProtoReader source) {
		global::Solleren.Griffon.Network.ACHIEVEMENT_KIND tmpEnum = default(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND);
		global::System.Int32 num, tmp;

		// A field header of 0 or less ends the message, so the loop stops at the end of this
		// record.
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
					// Wire numbers start at 1 here, not 0. A stored 0 or anything above 11 throws,
					// so 0 can never be used to mean "no kind"; leaving field 4 out is the only
					// way to say that.
					switch (tmp) {
						case 1:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.FAILED;
							break;
						case 2:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.ADVENTURE_STORY_CLEAR;
							break;
						case 3:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_CLEAR;
							break;
						case 4:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_BEGINER_INFO_CLEAR;
							break;
						case 5:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_WIN;
							break;
						case 6:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_SKILL_SLOT_5_WIN;
							break;
						case 7:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_DAMAGE_MAX_WIN;
							break;
						case 8:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_MIDDLE_INFO_DAMAGE_MAX_WITH_ADVENTURE_SET_WIN;
							break;
						case 9:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_EXPERT_INFO_CLEAR;
							break;
						case 10:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_EXPERT_INFO_DAMAGE_SET_WIN;
							break;
						case 11:
							tmpEnum = global::Solleren.Griffon.Network.ACHIEVEMENT_KIND.MISSION_EXPERT_INFO_WIN;
							break;
						default:
							source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND), tmp);
							// throws
							break;
					}
					// The read value is always wrapped, so a field 4 that is present yields a
					// non-null titleType even when the number maps to the enum's default. An
					// absent field 4 leaves titleType untouched, which is null for a newly created
					// instance.
					tmpNullable = new global::System.Nullable<Solleren.Griffon.Network.ACHIEVEMENT_KIND>(tmpEnum);
					instance.titleType = tmpNullable;
					continue;

				case 5:// AchievementTableData.title
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					string str;
					str = source.ReadString();
					// A null read leaves the previous title in place, so merging into an existing
					// instance keeps its old text.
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

				// Field numbers other than 1 to 7 are skipped rather than rejected.
				default:
					if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
					source.SkipField();
					break;
			}
		}
		// Same as a missing field: always returns an instance, never null, even for an empty
		// message.
		if(instance == null) {instance = new GriffonData.AchievementTableData();ProtoReader.NoteObject(instance, source);}
		return instance;
	}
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
		// The default None (0) is not written. Reading then leaves tex_type at None, so the round
		// trip still holds, but no wire data tells an explicit None apart from an absent field.
		if((global::System.Int32)tmpEnum != default(global::System.Int32)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			// Values outside None, Vip and Placer throw rather than being written as a raw
			// integer.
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
	/// Reads one help-text display entry. Unknown field numbers are skipped, so newer data with
	/// extra fields still loads.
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
					// Only 0, 1 and 2 are accepted; anything else throws, so adding an enum member
					// without updating this switch makes data that uses it unreadable.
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
					// tmpEnum is declared outside the loop, so a repeated field 4 just overwrites
					// it; the throw on a bad value means the stale value is never assigned.
					instance.tex_type = tmpEnum;
					continue;

				default:
					if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
					source.SkipField();
					break;
			}
		}
		// Always returns an instance; an empty message yields id 0, picture_id 0, null text and
		// tex_type None.
		if(instance == null) {instance = new GriffonData.DescriptionDisplayData();ProtoReader.NoteObject(instance, source);}
		return instance;
	}
	/// <summary>
	/// Writes the enum on its own as field 1 with the same numbers as field 4 of
	/// DescriptionDisplayData; both tables must change together.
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
	/// The instance argument is ignored and the result comes only from the wire. An unknown number
	/// throws instead of being kept as an out-of-range value.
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
