/*
 * Static Write and Read pairs turn battle-demographic, avatar item, passive-skill learning and
 * client settings records into protobuf-net wire fields and back, as part of the
 * GriffonDataSerializer type model. Each Write first rejects subclasses, then emits a field header
 * and value for most members only when they differ from zero, false or null, and nests child
 * records as length-prefixed sub-items opened by StartSubItem and closed by EndSubItem. Each Read
 * loops over field headers until the reader reports none left, creates its target lazily on the
 * first field, registers it with NoteObject, and merges values into an instance the caller passes
 * in. Unknown field numbers are skipped, and an empty message still yields a new instance. Enum
 * members travel through explicit value tables that each Write and its Read must keep in step.
 */
using Solleren.Griffon.Network;
using GriffonData;
using System;
using System.Collections.Generic;
using UnityEngine;
public sealed partial class GriffonDataSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Emits fields 1 to 3 of a BattleDemographicData. obj must be non-null because GetType is
	/// called on it at once, and an instance of a subclass is refused through
	/// ThrowUnexpectedSubtype rather than being written as the base type.
	/// </summary>
	private static void Write(BattleDemographicData obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(BattleDemographicData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BattleDemographicData), obj.GetType());
		}
		BATTLE_RANK rank = obj.rank;
		// A rank whose underlying value is zero is left off the wire. The reader then keeps
		// whatever rank its target already holds.
		if (rank != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			// The wire numbers equal the enum's own values: BEGINNER, MIDDLE, ADVANCED, EXPERT and SUPER_EXPERT go out as 10, 19,
			// 26, 33 and 50. The reader has the inverse table, and both must change together.
			switch (rank)
			{
			case BATTLE_RANK.BEGINNER:
				global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
				break;
			case BATTLE_RANK.MIDDLE:
				global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
				break;
			case BATTLE_RANK.ADVANCED:
				global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
				break;
			case BATTLE_RANK.EXPERT:
				global::ProtoBuf.ProtoWriter.WriteInt32(33, dest);
				break;
			case BATTLE_RANK.SUPER_EXPERT:
				global::ProtoBuf.ProtoWriter.WriteInt32(50, dest);
				break;
			// Any rank outside the five listed members, such as an integer cast to BATTLE_RANK,
			// stops the write through ThrowEnumException, after the field-1 header has already
			// gone to dest.
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, rank);
				break;
			}
		}
		int maxExperience = obj.maxExperience;
		// Zero is the skip value for both int fields, so a record with maxExperience 0 and
		// maxSkillGrade 0 produces at most field 1. A negative value goes out as an int32 varint,
		// which protobuf encodes in ten bytes.
		if (maxExperience != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxExperience, dest);
		}
		int maxSkillGrade = obj.maxSkillGrade;
		if (maxSkillGrade != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxSkillGrade, dest);
		}
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns zero at the end of the current message or
	/// sub-item. When the caller passes an existing obj, only the fields present in the stream
	/// overwrite its members, and the rest keep their values.
	/// </summary>
	private static BattleDemographicData Read(BattleDemographicData obj, global::ProtoBuf.ProtoReader source)
	{
		// battleRank is declared outside the loop, and each field-1 occurrence reassigns it before
		// use, so a repeated field 1 simply makes the last value win.
		BATTLE_RANK battleRank = default(BATTLE_RANK);
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				// The instance is created on the first field rather than up front, so a
				// caller-provided obj is never replaced. NoteObject registers the new instance
				// with the reader before any member is filled in.
				if (obj == null)
				{
					BattleDemographicData battleDemographicData = new BattleDemographicData();
					global::ProtoBuf.ProtoReader.NoteObject(battleDemographicData, source);
					obj = battleDemographicData;
				}
				int value = source.ReadInt32();
				switch (value)
				{
				// Any wire value other than the five listed makes ThrowEnumException raise, so
				// obj.rank is not assigned for it.
				default:
					source.ThrowEnumException(typeof(BATTLE_RANK), value);
					break;
				case 10:
					battleRank = BATTLE_RANK.BEGINNER;
					break;
				case 19:
					battleRank = BATTLE_RANK.MIDDLE;
					break;
				case 26:
					battleRank = BATTLE_RANK.ADVANCED;
					break;
				case 33:
					battleRank = BATTLE_RANK.EXPERT;
					break;
				case 50:
					battleRank = BATTLE_RANK.SUPER_EXPERT;
					break;
				}
				obj.rank = battleRank;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					BattleDemographicData battleDemographicData2 = new BattleDemographicData();
					global::ProtoBuf.ProtoReader.NoteObject(battleDemographicData2, source);
					obj = battleDemographicData2;
				}
				int value = source.ReadInt32();
				obj.maxExperience = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					BattleDemographicData battleDemographicData3 = new BattleDemographicData();
					global::ProtoBuf.ProtoReader.NoteObject(battleDemographicData3, source);
					obj = battleDemographicData3;
				}
				int value = source.ReadInt32();
				obj.maxSkillGrade = value;
				break;
			}
			default:
			{
				if (obj == null)
				{
					BattleDemographicData battleDemographicData4 = new BattleDemographicData();
					global::ProtoBuf.ProtoReader.NoteObject(battleDemographicData4, source);
					obj = battleDemographicData4;
				}
				// Unknown field numbers are skipped with SkipField, so a message carrying extra
				// fields still loads. The target is still created first, so it exists even when
				// every field is unknown.
				source.SkipField();
				break;
			}
			}
		}
		// A message with no fields still yields a fresh instance here, so this Read never returns
		// null.
		if (obj == null)
		{
			BattleDemographicData battleDemographicData5 = new BattleDemographicData();
			global::ProtoBuf.ProtoReader.NoteObject(battleDemographicData5, source);
			obj = battleDemographicData5;
		}
		return obj;
	}

	/// <summary>
	/// Emits fields 1 to 10 of an AvatarItemTableData in ascending order, with the same non-null
	/// and exact-type precondition as the other writers.
	/// </summary>
	private static void Write(AvatarItemTableData obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(AvatarItemTableData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AvatarItemTableData), obj.GetType());
		}
		int code = obj.code;
		if (code != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(code, dest);
		}
		GENDER gender = obj.gender;
		// A gender whose underlying value is zero is left off the wire, whichever member that is.
		// A reader then leaves gender as its target already holds it.
		if (gender != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			switch (gender)
			{
			case GENDER.MALE:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case GENDER.FEMALE:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, gender);
				break;
			}
		}
		// slot, stone, gold, part_table_id, model_id and alignment_sequence are uint and go out
		// through WriteUInt32. A value above int.MaxValue, such as 3000000000, therefore encodes
		// as a plain five-byte varint rather than a sign-extended negative int.
		uint slot = obj.slot;
		if (slot != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(slot, dest);
		}
		AVATAR_PART part = obj.part;
		if (part != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			// Wire values are fixed by position: HAIRSTYLE is 0, HAIRCOLOR is 1 and FACE is 2. The reader
			// must use the same table.
			switch (part)
			{
			case AVATAR_PART.HAIRSTYLE:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case AVATAR_PART.HAIRCOLOR:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case AVATAR_PART.FACE:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, part);
				break;
			}
		}
		uint stone = obj.stone;
		if (stone != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(stone, dest);
		}
		uint gold = obj.gold;
		if (gold != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(gold, dest);
		}
		bool free_for_first = obj.free_for_first;
		// Only true is written, and false is the absent state. A target read from a message
		// without field 7 keeps its existing flag.
		if (free_for_first)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(free_for_first, dest);
		}
		uint part_table_id = obj.part_table_id;
		if (part_table_id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(part_table_id, dest);
		}
		uint model_id = obj.model_id;
		if (model_id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(model_id, dest);
		}
		uint alignment_sequence = obj.alignment_sequence;
		if (alignment_sequence != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(alignment_sequence, dest);
		}
	}

	/// <summary>
	/// Follows the same lazy-create and merge pattern as the demographic reader. The two enum
	/// locals are held outside the loop and are reassigned before each use.
	/// </summary>
	private static AvatarItemTableData Read(AvatarItemTableData obj, global::ProtoBuf.ProtoReader source)
	{
		GENDER gender = default(GENDER);
		AVATAR_PART avatarPart = default(AVATAR_PART);
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// value is shared by the int fields 1, 2 and 4, while the uint and bool fields use
			// their own block-scoped locals.
			int value;
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData, source);
					obj = avatarItemTableData;
				}
				value = source.ReadInt32();
				obj.code = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData2 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData2, source);
					obj = avatarItemTableData2;
				}
				value = source.ReadInt32();
				// Only 0 and 1 are accepted for gender. A wire 2, for example, throws through
				// ThrowEnumException before obj.gender changes.
				switch (value)
				{
				default:
					source.ThrowEnumException(typeof(GENDER), value);
					break;
				case 0:
					gender = GENDER.MALE;
					break;
				case 1:
					gender = GENDER.FEMALE;
					break;
				}
				obj.gender = gender;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData3 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData3, source);
					obj = avatarItemTableData3;
				}
				// ReadUInt32 pairs with the writer's WriteUInt32, so a stored 3000000000 comes
				// back unchanged.
				uint unsignedValue = source.ReadUInt32();
				obj.slot = unsignedValue;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData4 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData4, source);
					obj = avatarItemTableData4;
				}
				value = source.ReadInt32();
				// Wire values 0 to 2 map back to the three parts. Anything else throws before
				// obj.part is touched.
				switch (value)
				{
				default:
					source.ThrowEnumException(typeof(AVATAR_PART), value);
					break;
				case 0:
					avatarPart = AVATAR_PART.HAIRSTYLE;
					break;
				case 1:
					avatarPart = AVATAR_PART.HAIRCOLOR;
					break;
				case 2:
					avatarPart = AVATAR_PART.FACE;
					break;
				}
				obj.part = avatarPart;
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData5 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData5, source);
					obj = avatarItemTableData5;
				}
				uint unsignedValue = source.ReadUInt32();
				obj.stone = unsignedValue;
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData6 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData6, source);
					obj = avatarItemTableData6;
				}
				uint unsignedValue = source.ReadUInt32();
				obj.gold = unsignedValue;
				break;
			}
			case 7:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData7 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData7, source);
					obj = avatarItemTableData7;
				}
				bool free_for_first = source.ReadBoolean();
				obj.free_for_first = free_for_first;
				break;
			}
			case 8:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData8 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData8, source);
					obj = avatarItemTableData8;
				}
				uint unsignedValue = source.ReadUInt32();
				obj.part_table_id = unsignedValue;
				break;
			}
			case 9:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData9 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData9, source);
					obj = avatarItemTableData9;
				}
				uint unsignedValue = source.ReadUInt32();
				obj.model_id = unsignedValue;
				break;
			}
			case 10:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData10 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData10, source);
					obj = avatarItemTableData10;
				}
				uint unsignedValue = source.ReadUInt32();
				obj.alignment_sequence = unsignedValue;
				break;
			}
			default:
			{
				if (obj == null)
				{
					AvatarItemTableData avatarItemTableData11 = new AvatarItemTableData();
					global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData11, source);
					obj = avatarItemTableData11;
				}
				// Unrecognised field numbers are skipped, so a newer sender's extra fields do not
				// break this reader.
				source.SkipField();
				break;
			}
			}
		}
		if (obj == null)
		{
			AvatarItemTableData avatarItemTableData12 = new AvatarItemTableData();
			global::ProtoBuf.ProtoReader.NoteObject(avatarItemTableData12, source);
			obj = avatarItemTableData12;
		}
		return obj;
	}

	/// <summary>
	/// Writes the area identifier and then the parameter list. Each nested value is handed to its
	/// own Write overload inside a sub-item.
	/// </summary>
	private static void Write(PassiveSkillLearningData obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PassiveSkillLearningData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PassiveSkillLearningData), obj.GetType());
		}
		QuestAreaIdentifier areaId = obj.areaId;
		// Field 1 is written on every call, with no null or default test, so every message carries
		// it.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
		// StartSubItem receives null here, whereas the list elements below pass their instance.
		// The token must be closed by EndSubItem before the next field header is written.
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(areaId, dest);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		List<PassiveSkillLearningParam> paramList = obj.paramList;
		// A null list writes nothing, and so does an empty one, so a reader cannot tell the two
		// apart and leaves its target's list as it was.
		if (paramList != null)
		{
			List<PassiveSkillLearningParam> list = paramList;
			int i = 0;
			int count = list.Count;
			PassiveSkillLearningParam passiveSkillLearningParam;
			// Each element gets its own field-2 header and length-prefixed sub-item, so a list of
			// three params yields three consecutive field-2 entries rather than one packed block.
			// count is captured once, so the list must not change size during the write.
			while (i < count)
			{
				passiveSkillLearningParam = list[i];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(passiveSkillLearningParam, dest);
				Write(passiveSkillLearningParam, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				i++;
			}
		}
	}

	private static PassiveSkillLearningData Read(PassiveSkillLearningData obj, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					PassiveSkillLearningData passiveSkillLearningData = new PassiveSkillLearningData();
					global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningData, source);
					obj = passiveSkillLearningData;
				}
				// The current areaId is handed to the nested Read so that it can merge into it,
				// and the result is stored back without a null test.
				QuestAreaIdentifier questAreaIdentifier = obj.areaId;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				QuestAreaIdentifier questAreaIdentifier2 = Read(questAreaIdentifier, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				questAreaIdentifier = questAreaIdentifier2;
				obj.areaId = questAreaIdentifier;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					PassiveSkillLearningData passiveSkillLearningData2 = new PassiveSkillLearningData();
					global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningData2, source);
					obj = passiveSkillLearningData2;
				}
				// list keeps the original reference, so the code can tell afterwards whether a new
				// list had to be created.
				List<PassiveSkillLearningParam> paramList = obj.paramList;
				List<PassiveSkillLearningParam> list = paramList;
				if (paramList == null)
				{
					paramList = new List<PassiveSkillLearningParam>();
				}
				int fieldNumber = source.FieldNumber;
				// The do-while consumes a run of consecutive field-2 entries. TryReadFieldHeader
				// advances only when the next header carries the same field number, and leaves any
				// other header for the outer loop. A later, separate run of field 2 comes back
				// through this case and appends to the same list.
				do
				{
					List<PassiveSkillLearningParam> list2 = paramList;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Each element is read with null, so every element becomes a new
					// PassiveSkillLearningParam rather than a merge into an existing one.
					PassiveSkillLearningParam item = Read((PassiveSkillLearningParam)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// When the original list was reused, the items were appended in place and no store
				// is needed, so only a newly created list is assigned. Existing items are kept:
				// reading a stream with three params into an obj that already holds two leaves
				// five.
				list = ((list == paramList) ? null : paramList);
				if (list != null)
				{
					obj.paramList = list;
				}
				break;
			}
			default:
			{
				if (obj == null)
				{
					PassiveSkillLearningData passiveSkillLearningData3 = new PassiveSkillLearningData();
					global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningData3, source);
					obj = passiveSkillLearningData3;
				}
				source.SkipField();
				break;
			}
			}
		}
		if (obj == null)
		{
			PassiveSkillLearningData passiveSkillLearningData4 = new PassiveSkillLearningData();
			global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningData4, source);
			obj = passiveSkillLearningData4;
		}
		return obj;
	}

	/// <summary>
	/// Writes the skill code and the level bounds as int varints. Each one is omitted when zero.
	/// </summary>
	private static void Write(PassiveSkillLearningParam obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PassiveSkillLearningParam))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PassiveSkillLearningParam), obj.GetType());
		}
		int passiveSkillCode = obj.passiveSkillCode;
		if (passiveSkillCode != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(passiveSkillCode, dest);
		}
		// beginLevel and endLevel are written independently, with no check of their order.
		int beginLevel = obj.beginLevel;
		if (beginLevel != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(beginLevel, dest);
		}
		int endLevel = obj.endLevel;
		if (endLevel != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(endLevel, dest);
		}
	}

	/// <summary>
	/// Reads the three int fields into a new or caller-supplied param, skipping anything else.
	/// Called from the list loop above, it always starts from null.
	/// </summary>
	private static PassiveSkillLearningParam Read(PassiveSkillLearningParam obj, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					PassiveSkillLearningParam passiveSkillLearningParam = new PassiveSkillLearningParam();
					global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningParam, source);
					obj = passiveSkillLearningParam;
				}
				int value = source.ReadInt32();
				obj.passiveSkillCode = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					PassiveSkillLearningParam passiveSkillLearningParam2 = new PassiveSkillLearningParam();
					global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningParam2, source);
					obj = passiveSkillLearningParam2;
				}
				int value = source.ReadInt32();
				obj.beginLevel = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					PassiveSkillLearningParam passiveSkillLearningParam3 = new PassiveSkillLearningParam();
					global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningParam3, source);
					obj = passiveSkillLearningParam3;
				}
				int value = source.ReadInt32();
				obj.endLevel = value;
				break;
			}
			default:
			{
				if (obj == null)
				{
					PassiveSkillLearningParam passiveSkillLearningParam4 = new PassiveSkillLearningParam();
					global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningParam4, source);
					obj = passiveSkillLearningParam4;
				}
				source.SkipField();
				break;
			}
			}
		}
		if (obj == null)
		{
			PassiveSkillLearningParam passiveSkillLearningParam5 = new PassiveSkillLearningParam();
			global::ProtoBuf.ProtoReader.NoteObject(passiveSkillLearningParam5, source);
			obj = passiveSkillLearningParam5;
		}
		return obj;
	}

	/// <summary>
	/// Writes up to four nested sections as fields 1 to 4, and leaves out a null section entirely,
	/// unlike PassiveSkillLearningData's areaId. Each sub-item token is opened with the section
	/// instance and closed before the next header.
	/// </summary>
	private static void Write(ClientSettingsData obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ClientSettingsData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientSettingsData), obj.GetType());
		}
		ClientSettingsData.ChatRoomSettings chatRoom = obj.ChatRoom;
		if (chatRoom != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(chatRoom, dest);
			Write(chatRoom, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ClientSettingsData.TutorialSettings tutorial = obj.Tutorial;
		if (tutorial != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tutorial, dest);
			Write(tutorial, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ClientSettingsData.CommonSettings common = obj.Common;
		if (common != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(common, dest);
			Write(common, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ClientSettingsData.WorldSettings world = obj.World;
		if (world != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(world, dest);
			Write(world, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Each section field passes the existing section to its own Read, so repeated or merged input
	/// updates that section rather than swapping it for a fresh one.
	/// </summary>
	private static ClientSettingsData Read(ClientSettingsData obj, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					ClientSettingsData clientSettingsData = new ClientSettingsData();
					global::ProtoBuf.ProtoReader.NoteObject(clientSettingsData, source);
					obj = clientSettingsData;
				}
				// The null test only guards the store, so a section already on obj is never
				// cleared by this field.
				ClientSettingsData.ChatRoomSettings chatRoomSettings = obj.ChatRoom;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				ClientSettingsData.ChatRoomSettings chatRoomSettings2 = Read(chatRoomSettings, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				chatRoomSettings = chatRoomSettings2;
				if (chatRoomSettings != null)
				{
					obj.ChatRoom = chatRoomSettings;
				}
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					ClientSettingsData clientSettingsData2 = new ClientSettingsData();
					global::ProtoBuf.ProtoReader.NoteObject(clientSettingsData2, source);
					obj = clientSettingsData2;
				}
				ClientSettingsData.TutorialSettings tutorialSettings = obj.Tutorial;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				ClientSettingsData.TutorialSettings tutorialSettings2 = Read(tutorialSettings, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				tutorialSettings = tutorialSettings2;
				if (tutorialSettings != null)
				{
					obj.Tutorial = tutorialSettings;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					ClientSettingsData clientSettingsData3 = new ClientSettingsData();
					global::ProtoBuf.ProtoReader.NoteObject(clientSettingsData3, source);
					obj = clientSettingsData3;
				}
				ClientSettingsData.CommonSettings commonSettings = obj.Common;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				ClientSettingsData.CommonSettings commonSettings2 = Read(commonSettings, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				commonSettings = commonSettings2;
				if (commonSettings != null)
				{
					obj.Common = commonSettings;
				}
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					ClientSettingsData clientSettingsData4 = new ClientSettingsData();
					global::ProtoBuf.ProtoReader.NoteObject(clientSettingsData4, source);
					obj = clientSettingsData4;
				}
				ClientSettingsData.WorldSettings worldSettings = obj.World;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				ClientSettingsData.WorldSettings worldSettings2 = Read(worldSettings, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				worldSettings = worldSettings2;
				if (worldSettings != null)
				{
					obj.World = worldSettings;
				}
				break;
			}
			default:
			{
				if (obj == null)
				{
					ClientSettingsData clientSettingsData5 = new ClientSettingsData();
					global::ProtoBuf.ProtoReader.NoteObject(clientSettingsData5, source);
					obj = clientSettingsData5;
				}
				source.SkipField();
				break;
			}
			}
		}
		if (obj == null)
		{
			ClientSettingsData clientSettingsData6 = new ClientSettingsData();
			global::ProtoBuf.ProtoReader.NoteObject(clientSettingsData6, source);
			obj = clientSettingsData6;
		}
		return obj;
	}

	/// <summary>
	/// Writes five chat-room tuning values. The ints are varints and the pitch is a four-byte
	/// float, and each is omitted when zero.
	/// </summary>
	private static void Write(ClientSettingsData.ChatRoomSettings obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ClientSettingsData.ChatRoomSettings))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientSettingsData.ChatRoomSettings), obj.GetType());
		}
		int viewFormalModelLimitCount = obj.ViewFormalModelLimitCount;
		if (viewFormalModelLimitCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(viewFormalModelLimitCount, dest);
		}
		int viewSimpleModelLimitCount = obj.ViewSimpleModelLimitCount;
		if (viewSimpleModelLimitCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(viewSimpleModelLimitCount, dest);
		}
		float modelUpdatePitch = obj.ModelUpdatePitch;
		// The float goes out as Fixed32, four bytes rather than a varint. The != 0f test also
		// skips -0f, because it compares equal to zero, while NaN differs from 0f and is written.
		if (modelUpdatePitch != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(modelUpdatePitch, dest);
		}
		int runUnloadUnusingForModelRemoveCount = obj.RunUnloadUnusingForModelRemoveCount;
		if (runUnloadUnusingForModelRemoveCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(runUnloadUnusingForModelRemoveCount, dest);
		}
		int runUnloadUnusingForModelCreateCount = obj.RunUnloadUnusingForModelCreateCount;
		if (runUnloadUnusingForModelCreateCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(runUnloadUnusingForModelCreateCount, dest);
		}
	}

	/// <summary>
	/// Merges chat-room values from the stream into obj, or into a new instance when obj is null,
	/// and returns a non-null result even for an empty sub-item.
	/// </summary>
	private static ClientSettingsData.ChatRoomSettings Read(ClientSettingsData.ChatRoomSettings obj, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					ClientSettingsData.ChatRoomSettings chatRoomSettings = new ClientSettingsData.ChatRoomSettings();
					global::ProtoBuf.ProtoReader.NoteObject(chatRoomSettings, source);
					obj = chatRoomSettings;
				}
				int value = source.ReadInt32();
				obj.ViewFormalModelLimitCount = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					ClientSettingsData.ChatRoomSettings chatRoomSettings2 = new ClientSettingsData.ChatRoomSettings();
					global::ProtoBuf.ProtoReader.NoteObject(chatRoomSettings2, source);
					obj = chatRoomSettings2;
				}
				int value = source.ReadInt32();
				obj.ViewSimpleModelLimitCount = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					ClientSettingsData.ChatRoomSettings chatRoomSettings3 = new ClientSettingsData.ChatRoomSettings();
					global::ProtoBuf.ProtoReader.NoteObject(chatRoomSettings3, source);
					obj = chatRoomSettings3;
				}
				// ReadSingle reads the four-byte value that the writer emitted under the Fixed32
				// wire type.
				float floatValue = source.ReadSingle();
				obj.ModelUpdatePitch = floatValue;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					ClientSettingsData.ChatRoomSettings chatRoomSettings4 = new ClientSettingsData.ChatRoomSettings();
					global::ProtoBuf.ProtoReader.NoteObject(chatRoomSettings4, source);
					obj = chatRoomSettings4;
				}
				int value = source.ReadInt32();
				obj.RunUnloadUnusingForModelRemoveCount = value;
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					ClientSettingsData.ChatRoomSettings chatRoomSettings5 = new ClientSettingsData.ChatRoomSettings();
					global::ProtoBuf.ProtoReader.NoteObject(chatRoomSettings5, source);
					obj = chatRoomSettings5;
				}
				int value = source.ReadInt32();
				obj.RunUnloadUnusingForModelCreateCount = value;
				break;
			}
			default:
			{
				if (obj == null)
				{
					ClientSettingsData.ChatRoomSettings chatRoomSettings6 = new ClientSettingsData.ChatRoomSettings();
					global::ProtoBuf.ProtoReader.NoteObject(chatRoomSettings6, source);
					obj = chatRoomSettings6;
				}
				source.SkipField();
				break;
			}
			}
		}
		if (obj == null)
		{
			ClientSettingsData.ChatRoomSettings chatRoomSettings7 = new ClientSettingsData.ChatRoomSettings();
			global::ProtoBuf.ProtoReader.NoteObject(chatRoomSettings7, source);
			obj = chatRoomSettings7;
		}
		return obj;
	}

	/// <summary>
	/// Emits only PvpBeginnerPotential, as field 1, and omits it when zero. A TutorialSettings
	/// holding zero therefore becomes an empty sub-item inside ClientSettingsData field 2, and that
	/// sub-item still carries the header and a zero length.
	/// </summary>
	private static void Write(ClientSettingsData.TutorialSettings obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ClientSettingsData.TutorialSettings))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientSettingsData.TutorialSettings), obj.GetType());
		}
		int pvpBeginnerPotential = obj.PvpBeginnerPotential;
		if (pvpBeginnerPotential != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(pvpBeginnerPotential, dest);
		}
	}
}
