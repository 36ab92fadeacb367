/*
 * Converts four game data records and one enum to and from protocol buffer tagged fields, as
 * hand-written Write and Read pairs on the partial serializer type model. Each record writer
 * checks the exact runtime type and then emits field headers and varint or string values in
 * ascending tag order, leaving out zero integers and null references. Each record reader loops
 * over field headers until the reader returns zero, creates the target object on first need,
 * registers it with the reader and skips unknown tags. Enums never go out as their raw values: a
 * switch maps each member to a fixed wire number, and the matching Read switch must map the
 * numbers back the same way.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;
	public sealed partial class GriffonDataSerializer : TypeModel
	{
		/// <summary>
		/// Writes a PrefixLevelData as tagged fields 1 to 6. A field whose value is zero, or
		/// NORMAL for rarity, is left out entirely, so a reader sees it only as absent and keeps
		/// its own default for it.
		/// </summary>
		private static void Write(PrefixLevelData a, ProtoWriter b)
		{
			// Only the exact type passes this check, so an instance of any derived class throws
			// here instead of being written as the base type.
			if (a.GetType() != typeof(global::GriffonData.PrefixLevelData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.PrefixLevelData), a.GetType());
			// A single local is reused for every integer field. For example, level 0 with next 5
			// writes only tag 2 followed by 5.
			int num = a.level;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				// Values go out as plain varints, so a small positive such as 5 takes one byte and
				// a negative level such as -1 takes ten.
				ProtoWriter.WriteInt32(num, b);
			}
			num = a.next;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			num = a.total;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			// Rarity goes out as a fixed wire number, not its enum value. For example, RARE is
			// written as 16 and LEGEND as 50. Read must use the same table, or stored data
			// decodes to the wrong rarity or throws.
			global::Solleren.Griffon.Network.RARITY RARITY = a.rarity;
			// Because NORMAL is never written, Read only sets NORMAL when a wire 0 actually
			// arrives; an absent field 4 leaves rarity as the target already holds it.
			if (RARITY != global::Solleren.Griffon.Network.RARITY.NORMAL)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				switch (RARITY)
				{
				// This case cannot be reached because NORMAL was filtered out above. It keeps
				// the table the same as the one in Read.
				case global::Solleren.Griffon.Network.RARITY.NORMAL:
					ProtoWriter.WriteInt32(0, b);
					break;
				// The wire numbers step by ten per tier, with +3 and +6 for the plus grades: RARE
				// is 10, RARE_PLUS is 13, RARE_PLUS_PLUS is 16, and so on up to LEGEND at 50.
				case global::Solleren.Griffon.Network.RARITY.RARE:
					ProtoWriter.WriteInt32(10, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.RARE_PLUS:
					ProtoWriter.WriteInt32(13, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS:
					ProtoWriter.WriteInt32(16, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.SUPER_RARE:
					ProtoWriter.WriteInt32(20, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS:
					ProtoWriter.WriteInt32(23, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS:
					ProtoWriter.WriteInt32(26, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.ULTRA_RARE:
					ProtoWriter.WriteInt32(30, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS:
					ProtoWriter.WriteInt32(33, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS:
					ProtoWriter.WriteInt32(36, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.GREAT_RARE:
					ProtoWriter.WriteInt32(40, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS:
					ProtoWriter.WriteInt32(43, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS:
					ProtoWriter.WriteInt32(46, b);
					break;
				case global::Solleren.Griffon.Network.RARITY.LEGEND:
					ProtoWriter.WriteInt32(50, b);
					break;
				// A rarity value that is not one of the listed members lands here, after the tag 4
				// header has already been written.
				default:
					ProtoWriter.ThrowEnumException(b, RARITY);
					break;
				}
			}
			num = a.cost;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			num = a.category;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
		}
		/// <summary>
		/// Fills a, or a new PrefixLevelData when a is null, until ReadFieldHeader returns 0 at the
		/// end of the message. Tags may arrive in any order, and a repeated tag overwrites the
		/// earlier value.
		/// </summary>
		private static PrefixLevelData Read(PrefixLevelData a, ProtoReader b)
		{
			// This holds the decoded rarity. Its NORMAL start value only reaches the object
			// through an assignment after a wire number has been mapped.
			global::Solleren.Griffon.Network.RARITY RARITY = global::Solleren.Griffon.Network.RARITY.NORMAL;
			int field;
			while ((field = b.ReadFieldHeader()) > 0)
			{
				int num;
				switch (field)
				{
				case 1:
				{
					// The object is created only when the first field arrives. It is passed to
					// NoteObject so that the reader has it on record before its fields are set,
					// and every case repeats this same guard.
					if (a == null)
					{
						PrefixLevelData prefixLevelData = new PrefixLevelData();
						ProtoReader.NoteObject(prefixLevelData, b);
						a = prefixLevelData;
					}
					num = b.ReadInt32();
					a.level = num;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						PrefixLevelData prefixLevelData2 = new PrefixLevelData();
						ProtoReader.NoteObject(prefixLevelData2, b);
						a = prefixLevelData2;
					}
					num = b.ReadInt32();
					a.next = num;
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						PrefixLevelData prefixLevelData3 = new PrefixLevelData();
						ProtoReader.NoteObject(prefixLevelData3, b);
						a = prefixLevelData3;
					}
					num = b.ReadInt32();
					a.total = num;
					continue;
				}
				case 4:
				{
					if (a == null)
					{
						PrefixLevelData prefixLevelData4 = new PrefixLevelData();
						ProtoReader.NoteObject(prefixLevelData4, b);
						a = prefixLevelData4;
					}
					num = b.ReadInt32();
					// The wire number is mapped back with the same table that Write uses; for
					// instance, 23 becomes SUPER_RARE_PLUS. A number outside the table, such as
					// 11, goes to the default case and is not stored.
					switch (num)
					{
					case 0:
						RARITY = global::Solleren.Griffon.Network.RARITY.NORMAL;
						break;
					case 10:
						RARITY = global::Solleren.Griffon.Network.RARITY.RARE;
						break;
					case 13:
						RARITY = global::Solleren.Griffon.Network.RARITY.RARE_PLUS;
						break;
					case 16:
						RARITY = global::Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS;
						break;
					case 20:
						RARITY = global::Solleren.Griffon.Network.RARITY.SUPER_RARE;
						break;
					case 23:
						RARITY = global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS;
						break;
					case 26:
						RARITY = global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS;
						break;
					case 30:
						RARITY = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE;
						break;
					case 33:
						RARITY = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS;
						break;
					case 36:
						RARITY = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS;
						break;
					case 40:
						RARITY = global::Solleren.Griffon.Network.RARITY.GREAT_RARE;
						break;
					case 43:
						RARITY = global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS;
						break;
					case 46:
						RARITY = global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS;
						break;
					case 50:
						RARITY = global::Solleren.Griffon.Network.RARITY.LEGEND;
						break;
					default:
						b.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), num);
						break;
					}
					a.rarity = RARITY;
					continue;
				}
				case 5:
				{
					if (a == null)
					{
						PrefixLevelData prefixLevelData5 = new PrefixLevelData();
						ProtoReader.NoteObject(prefixLevelData5, b);
						a = prefixLevelData5;
					}
					num = b.ReadInt32();
					a.cost = num;
					continue;
				}
				case 6:
				{
					if (a == null)
					{
						PrefixLevelData prefixLevelData6 = new PrefixLevelData();
						ProtoReader.NoteObject(prefixLevelData6, b);
						a = prefixLevelData6;
					}
					num = b.ReadInt32();
					a.category = num;
					continue;
				}
				}
				// This point is reached only for tags outside 1 to 6, because every known case
				// ends with continue. The field is skipped rather than rejected, so data that
				// carries extra tags can still be read.
				if (a == null)
				{
					PrefixLevelData prefixLevelData7 = new PrefixLevelData();
					ProtoReader.NoteObject(prefixLevelData7, b);
					a = prefixLevelData7;
				}
				b.SkipField();
			}
			// An empty message has no fields, so the loop never runs. Even then an object with all
			// its defaults is returned, not null.
			if (a == null)
			{
				PrefixLevelData prefixLevelData8 = new PrefixLevelData();
				ProtoReader.NoteObject(prefixLevelData8, b);
				a = prefixLevelData8;
			}
			return a;
		}
		/// <summary>
		/// Follows the same pattern with two integer fields, _index as tag 1 and _background as tag
		/// 2, and each is left out when it is zero.
		/// </summary>
		private static void Write(QuestAreaMapTableItem a, ProtoWriter b)
		{
			if (a.GetType() != typeof(global::GriffonData.QuestAreaMapTableItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.QuestAreaMapTableItem), a.GetType());
			int num = a._index;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			num = a._background;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
		}
		private static QuestAreaMapTableItem Read(QuestAreaMapTableItem a, ProtoReader b)
		{
			int field;
			while ((field = b.ReadFieldHeader()) > 0)
			{
				int num;
				// Nested ifs take the place of a switch here. Tag 1 sets _index, tag 2 sets
				// _background, and any other tag is skipped once the object exists.
				if (field != 1)
				{
					if (field != 2)
					{
						if (a == null)
						{
							QuestAreaMapTableItem questAreaMapTableItem = new QuestAreaMapTableItem();
							ProtoReader.NoteObject(questAreaMapTableItem, b);
							a = questAreaMapTableItem;
						}
						b.SkipField();
					}
					else
					{
						if (a == null)
						{
							QuestAreaMapTableItem questAreaMapTableItem2 = new QuestAreaMapTableItem();
							ProtoReader.NoteObject(questAreaMapTableItem2, b);
							a = questAreaMapTableItem2;
						}
						num = b.ReadInt32();
						a._background = num;
					}
				}
				else
				{
					if (a == null)
					{
						QuestAreaMapTableItem questAreaMapTableItem3 = new QuestAreaMapTableItem();
						ProtoReader.NoteObject(questAreaMapTableItem3, b);
						a = questAreaMapTableItem3;
					}
					num = b.ReadInt32();
					a._index = num;
				}
			}
			// If no fields were read, a fresh QuestAreaMapTableItem is returned, so an item whose
			// values are both zero comes back as an object, not null.
			if (a == null)
			{
				QuestAreaMapTableItem questAreaMapTableItem4 = new QuestAreaMapTableItem();
				ProtoReader.NoteObject(questAreaMapTableItem4, b);
				a = questAreaMapTableItem4;
			}
			return a;
		}
		/// <summary>
		/// itemType is nullable, and only a null value omits field 2. Unlike the integer fields, a
		/// set value is always written, even EQUIPMENT, so a present type and an absent type stay
		/// distinct.
		/// </summary>
		private static void Write(RewardTableData a, ProtoWriter b)
		{
			if (a.GetType() != typeof(global::GriffonData.RewardTableData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.RewardTableData), a.GetType());
			// As with the other integers, an id of 0 is omitted, so on read a missing tag 1 leaves
			// id as the target already holds it.
			int num = a.id;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			global::Solleren.Griffon.Network.ITEM_TYPE? itemType = a.itemType;
			if (itemType != null)
			{
				global::Solleren.Griffon.Network.ITEM_TYPE itemType2 = itemType.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				global::Solleren.Griffon.Network.ITEM_TYPE num2 = itemType2;
				// The ITEM_TYPE table runs from EQUIPMENT written as 1 through GUILD_STACKED written as 6. No
				// wire number stands for 0, because absence is shown by leaving the field out.
				switch (num2)
				{
				case global::Solleren.Griffon.Network.ITEM_TYPE.EQUIPMENT:
					ProtoWriter.WriteInt32(1, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_TYPE.STACKED:
					ProtoWriter.WriteInt32(2, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_TYPE.GOLD:
					ProtoWriter.WriteInt32(3, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_TYPE.CP:
					ProtoWriter.WriteInt32(4, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_TYPE.FREE_CP:
					ProtoWriter.WriteInt32(5, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_TYPE.GUILD_STACKED:
					ProtoWriter.WriteInt32(6, b);
					break;
				// A set itemType that is not one of the six members lands here, after the tag 2
				// header has already gone out.
				default:
					ProtoWriter.ThrowEnumException(b, num2);
					break;
				}
			}
			num = a.itemCode;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			num = a.itemCount;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
		}
		/// <summary>
		/// The local starts at EQUIPMENT, but it is only stored after a wire number has mapped
		/// successfully. A missing field 2 therefore leaves itemType as it already was.
		/// </summary>
		private static RewardTableData Read(RewardTableData a, ProtoReader b)
		{
			global::Solleren.Griffon.Network.ITEM_TYPE ITEM_TYPE = global::Solleren.Griffon.Network.ITEM_TYPE.EQUIPMENT;
			int field;
			while ((field = b.ReadFieldHeader()) > 0)
			{
				int num;
				switch (field)
				{
				case 1:
				{
					if (a == null)
					{
						RewardTableData rewardTableData = new RewardTableData();
						ProtoReader.NoteObject(rewardTableData, b);
						a = rewardTableData;
					}
					num = b.ReadInt32();
					a.id = num;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						RewardTableData rewardTableData2 = new RewardTableData();
						ProtoReader.NoteObject(rewardTableData2, b);
						a = rewardTableData2;
					}
					num = b.ReadInt32();
					// Only wire numbers 1 to 6 are valid here. A 0 has no mapping and goes to the
					// default case, unlike rarity, where 0 reads as NORMAL.
					switch (num)
					{
					case 1:
						ITEM_TYPE = global::Solleren.Griffon.Network.ITEM_TYPE.EQUIPMENT;
						break;
					case 2:
						ITEM_TYPE = global::Solleren.Griffon.Network.ITEM_TYPE.STACKED;
						break;
					case 3:
						ITEM_TYPE = global::Solleren.Griffon.Network.ITEM_TYPE.GOLD;
						break;
					case 4:
						ITEM_TYPE = global::Solleren.Griffon.Network.ITEM_TYPE.CP;
						break;
					case 5:
						ITEM_TYPE = global::Solleren.Griffon.Network.ITEM_TYPE.FREE_CP;
						break;
					case 6:
						ITEM_TYPE = global::Solleren.Griffon.Network.ITEM_TYPE.GUILD_STACKED;
						break;
					default:
						b.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ITEM_TYPE), num);
						break;
					}
					// The mapped value is wrapped as a nullable, so any decoded field 2 makes
					// itemType non-null. This matches Write, which writes the field only when
					// itemType has a value.
					global::Solleren.Griffon.Network.ITEM_TYPE? ITEM_TYPE2 = new global::Solleren.Griffon.Network.ITEM_TYPE?(ITEM_TYPE);
					a.itemType = ITEM_TYPE2;
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						RewardTableData rewardTableData3 = new RewardTableData();
						ProtoReader.NoteObject(rewardTableData3, b);
						a = rewardTableData3;
					}
					num = b.ReadInt32();
					a.itemCode = num;
					continue;
				}
				case 4:
				{
					if (a == null)
					{
						RewardTableData rewardTableData4 = new RewardTableData();
						ProtoReader.NoteObject(rewardTableData4, b);
						a = rewardTableData4;
					}
					num = b.ReadInt32();
					a.itemCount = num;
					continue;
				}
				}
				if (a == null)
				{
					RewardTableData rewardTableData5 = new RewardTableData();
					ProtoReader.NoteObject(rewardTableData5, b);
					a = rewardTableData5;
				}
				// Unknown tags are discarded here, as in the PrefixLevelData reader, so extra
				// fields do not stop the read.
				b.SkipField();
			}
			if (a == null)
			{
				RewardTableData rewardTableData6 = new RewardTableData();
				ProtoReader.NoteObject(rewardTableData6, b);
				a = rewardTableData6;
			}
			return a;
		}
		/// <summary>
		/// Writes the enum on its own as field 1. Unlike the field inside StackItem, GENERAL is
		/// written explicitly here as 0 and is not skipped.
		/// </summary>
		private static void Write(STACKED_ITEM_TYPE a, ProtoWriter b)
		{
			// The tag 1 header is written without any condition, so every call puts exactly one
			// field on the stream.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
			case STACKED_ITEM_TYPE.GENERAL:
				ProtoWriter.WriteInt32(0, b);
				return;
			case STACKED_ITEM_TYPE.EVENT_TICKETS:
				ProtoWriter.WriteInt32(1, b);
				return;
			case STACKED_ITEM_TYPE.EVOLUTION_ITEM:
				ProtoWriter.WriteInt32(2, b);
				return;
			case STACKED_ITEM_TYPE.MEDAL:
				ProtoWriter.WriteInt32(3, b);
				return;
			default:
				ProtoWriter.ThrowEnumException(b, a);
				return;
			}
		}
		/// <summary>
		/// Reads only the varint value and never calls ReadFieldHeader, so the reader must already
		/// be past the tag 1 header that Write emits. The argument a plays no part in the result.
		/// </summary>
		private static STACKED_ITEM_TYPE Read(STACKED_ITEM_TYPE a, ProtoReader b)
		{
			STACKED_ITEM_TYPE stacked_ITEM_TYPE = STACKED_ITEM_TYPE.GENERAL;
			int num = b.ReadInt32();
			switch (num)
			{
			case 0:
				stacked_ITEM_TYPE = STACKED_ITEM_TYPE.GENERAL;
				break;
			case 1:
				stacked_ITEM_TYPE = STACKED_ITEM_TYPE.EVENT_TICKETS;
				break;
			case 2:
				stacked_ITEM_TYPE = STACKED_ITEM_TYPE.EVOLUTION_ITEM;
				break;
			case 3:
				stacked_ITEM_TYPE = STACKED_ITEM_TYPE.MEDAL;
				break;
			// An unmapped number, such as 4 or -1, goes to the enum exception instead of becoming
			// a member.
			default:
				b.ThrowEnumException(typeof(STACKED_ITEM_TYPE), num);
				break;
			}
			return stacked_ITEM_TYPE;
		}
		/// <summary>
		/// Writes a StackItem as tags 1 to 11. Integers are omitted when zero, and strings are
		/// omitted only when null, so an empty string is still written. Nullable enums are omitted
		/// only when null, and itemType is omitted when it is GENERAL.
		/// </summary>
		private static void Write(StackItem a, ProtoWriter b)
		{
			if (a.GetType() != typeof(global::GriffonData.StackItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.StackItem), a.GetType());
			int num = a.id;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			// The header uses WireType.String, which is length-prefixed, so an empty name still
			// costs the tag plus a zero length byte.
			string name = a.name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(name, b);
			}
			num = a.maxCount;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			num = a.iconId;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			// GetValueOrDefault runs only inside the null check, so it always yields the value
			// that is held.
			global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE? effectType = a.effectType;
			if (effectType != null)
			{
				global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE effectType2 = effectType.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE num2 = effectType2;
				// The effect table runs from 1, AUXILIARY, to 10, RAREPOINT. It must match the
				// reader's table for field 5.
				switch (num2)
				{
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.AUXILIARY:
					ProtoWriter.WriteInt32(1, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.STAMINA:
					ProtoWriter.WriteInt32(2, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.CONDITION:
					ProtoWriter.WriteInt32(3, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.SKILL_RESET:
					ProtoWriter.WriteInt32(4, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.EVOLUTION_MATERIAL:
					ProtoWriter.WriteInt32(5, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.STONE:
					ProtoWriter.WriteInt32(6, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.GOLD:
					ProtoWriter.WriteInt32(7, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.COIN:
					ProtoWriter.WriteInt32(8, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.CRYSTAL:
					ProtoWriter.WriteInt32(9, b);
					break;
				case global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.RAREPOINT:
					ProtoWriter.WriteInt32(10, b);
					break;
				default:
					ProtoWriter.ThrowEnumException(b, num2);
					break;
				}
			}
			num = a.effectParam;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			global::Solleren.Griffon.Network.CONTINUANCE_TYPE? continuanceType = a.continuanceType;
			if (continuanceType != null)
			{
				global::Solleren.Griffon.Network.CONTINUANCE_TYPE continuanceType2 = continuanceType.GetValueOrDefault();
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
				global::Solleren.Griffon.Network.CONTINUANCE_TYPE num3 = continuanceType2;
				// Here ONE_TIME maps to 0, but it is still written when set. That is because this
				// field is controlled by whether the nullable has a value, not by whether the
				// value is zero.
				switch (num3)
				{
				case global::Solleren.Griffon.Network.CONTINUANCE_TYPE.ONE_TIME:
					ProtoWriter.WriteInt32(0, b);
					break;
				case global::Solleren.Griffon.Network.CONTINUANCE_TYPE.TIME_RESTRICTION:
					ProtoWriter.WriteInt32(1, b);
					break;
				case global::Solleren.Griffon.Network.CONTINUANCE_TYPE.PVP_COUNT:
					ProtoWriter.WriteInt32(2, b);
					break;
				default:
					ProtoWriter.ThrowEnumException(b, num3);
					break;
				}
			}
			// effectTime is handled separately from continuanceType. A ONE_TIME item with
			// effectTime 0 writes tag 7 with value 0 and no tag 8 at all.
			num = a.effectTime;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			string description = a.description;
			if (description != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, b);
				ProtoWriter.WriteString(description, b);
			}
			STACKED_ITEM_TYPE itemType = a.itemType;
			// GENERAL is omitted, so on read an absent field 10 leaves the object's own default in
			// place.
			if (itemType != STACKED_ITEM_TYPE.GENERAL)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
				// The GENERAL case cannot run because of the check above. The rest of the table
				// matches the standalone STACKED_ITEM_TYPE writer, from EVENT_TICKETS as 1 to
				// MEDAL as 3.
				switch (itemType)
				{
				case STACKED_ITEM_TYPE.GENERAL:
					ProtoWriter.WriteInt32(0, b);
					break;
				case STACKED_ITEM_TYPE.EVENT_TICKETS:
					ProtoWriter.WriteInt32(1, b);
					break;
				case STACKED_ITEM_TYPE.EVOLUTION_ITEM:
					ProtoWriter.WriteInt32(2, b);
					break;
				case STACKED_ITEM_TYPE.MEDAL:
					ProtoWriter.WriteInt32(3, b);
					break;
				default:
					ProtoWriter.ThrowEnumException(b, itemType);
					break;
				}
			}
			// The icon is written as a net object with AsReference, so an ItemIconData instance
			// that is reached more than once in the same stream is tracked as a reference instead
			// of being written out again. UseConstructor has the reader build it through its
			// constructor.
			ItemIconData icon = a.Icon;
			if (icon != null)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, b);
				BclHelpers.WriteNetObject(icon, b, 28, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
			}
		}
	}
