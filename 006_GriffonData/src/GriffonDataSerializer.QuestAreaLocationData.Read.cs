/*
 * Decodes one QuestAreaLocationData message from a protobuf-net ProtoReader by reading field
 * headers until the reader reports no more and filling the matching member for each field number.
 * The object is created lazily the first time any field arrives, or at the end if none did, so
 * callers always get a non-null result. Nested identifier fields are read through the sibling Read
 * overloads, bracketed by StartSubItem and EndSubItem. Enum fields accept only listed wire values
 * and throw on others. Repeated fields accept both packed and unpacked encodings and are appended
 * to any array already on the object.
 */
using GriffonData;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
	/// <summary>
	/// Passing an existing obj merges into it: scalars are overwritten, repeated fields are
	/// appended, and nested identifiers are read on top of their current values.
	/// </summary>
	private static QuestAreaLocationData Read(QuestAreaLocationData obj, ProtoReader reader)
	{
		// These locals hold the last decoded enum value; each switch assigns one before its field
		// is set, or throws, so the default(...) value is never written to obj.
		global::Solleren.Griffon.Network.ATTRIBUTE attribute = default(global::Solleren.Griffon.Network.ATTRIBUTE);
		QuestItemType questItemType = default(QuestItemType);
		global::Solleren.Griffon.Network.CAMPAIGN_TYPE campaignType = default(global::Solleren.Griffon.Network.CAMPAIGN_TYPE);
		global::Solleren.Griffon.Network.DIFFICULTY difficulty = default(global::Solleren.Griffon.Network.DIFFICULTY);
		int num;
		// ReadFieldHeader returns 0 at the end of the message or the enclosing sub-item, which
		// ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Unknown field numbers, including 6, which has no case, land here and are skipped;
			// the object is still created so a message with only unknown fields yields an
			// instance.
			default:
				if (obj == null)
				{
					// NoteObject registers the new instance with the reader right after
					// construction so reference tracking can resolve it; every case repeats this
					// check because any field may arrive first.
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				reader.SkipField();
				break;
			case 1:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// The current id is passed in so the nested Read can merge into it instead of
				// starting fresh.
				QuestAreaIdentifier id = obj.id;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				QuestAreaIdentifier questAreaIdentifier = Read(id, reader);
				// EndSubItem must follow the nested Read with the same token, or the reader's
				// position and length limits for the outer message go wrong.
				ProtoReader.EndSubItem(token, reader);
				obj.id = questAreaIdentifier;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				string text = reader.ReadString();
				// A null result leaves any earlier name in place instead of clearing it.
				if (text != null)
				{
					obj.name = text;
				}
				break;
			}
			case 3:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// Plain scalars overwrite, so if a field appears twice the last value wins.
				obj.icon = reader.ReadInt32();
				break;
			case 4:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				obj.backgroundId = reader.ReadInt32();
				break;
			case 5:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				int value = reader.ReadInt32();
				// Wire values map one-to-one onto ATTRIBUTE members, for example 4 becomes WIND;
				// anything outside 0 to 7 is rejected below.
				switch (value)
				{
				case 0:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL;
					break;
				case 1:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.EARTH;
					break;
				case 2:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.WATER;
					break;
				case 3:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.FIRE;
					break;
				case 4:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.WIND;
					break;
				case 5:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.LIGHT;
					break;
				case 6:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.DARK;
					break;
				case 7:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX;
					break;
				default:
					// ThrowEnumException raises an exception, so the shared attribute local is
					// never stored with a stale value for an unknown input.
					reader.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ATTRIBUTE), value);
					break;
				}
				obj.attribute = attribute;
				break;
			}
			case 7:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// Field 7 uses the same ATTRIBUTE mapping and the same local as field 5, but
				// stores the result in bossAttribute.
				int value = reader.ReadInt32();
				switch (value)
				{
				case 0:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL;
					break;
				case 1:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.EARTH;
					break;
				case 2:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.WATER;
					break;
				case 3:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.FIRE;
					break;
				case 4:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.WIND;
					break;
				case 5:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.LIGHT;
					break;
				case 6:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.DARK;
					break;
				case 7:
					attribute = global::Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX;
					break;
				default:
					reader.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ATTRIBUTE), value);
					break;
				}
				obj.bossAttribute = attribute;
				break;
			}
			case 8:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// bossMonsterID is read as an unsigned 32-bit value, unlike the other numeric
				// fields.
				obj.bossMonsterID = reader.ReadUInt32();
				break;
			case 9:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.bossName = text;
				}
				break;
			}
			case 10:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				QuestIdentifier bossQuestId = obj.bossQuestId;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// The boss quest identifier is decoded by the QuestIdentifier overload, merging
				// into the current value.
				QuestIdentifier questIdentifier = Read(bossQuestId, reader);
				ProtoReader.EndSubItem(token, reader);
				obj.bossQuestId = questIdentifier;
				break;
			}
			case 11:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				QuestItemType[] existingTypes = obj.itemTypes;
				List<QuestItemType> typeList = new List<QuestItemType>();
				// A length-delimited wire type means a packed block of varints; any other wire
				// type means one value per field header.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					// TryReadFieldHeader reads the next header only when it carries the same field
					// number, so consecutive entries such as 11, 11, 11 are gathered here while a
					// following 12 is left for the outer loop.
					do
					{
						int value = reader.ReadInt32();
						// Only 0 and 1 are valid QuestItemType values; any other value throws.
						switch (value)
						{
						case 0:
							questItemType = QuestItemType.MasterItem;
							break;
						case 1:
							questItemType = QuestItemType.MasterStackedItem;
							break;
						default:
							reader.ThrowEnumException(typeof(QuestItemType), value);
							break;
						}
						typeList.Add(questItemType);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue keeps reading varints until the packed block's length is used
					// up; an empty block adds nothing.
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						int value = reader.ReadInt32();
						switch (value)
						{
						case 0:
							questItemType = QuestItemType.MasterItem;
							break;
						case 1:
							questItemType = QuestItemType.MasterStackedItem;
							break;
						default:
							reader.ThrowEnumException(typeof(QuestItemType), value);
							break;
						}
						typeList.Add(questItemType);
					}
					ProtoReader.EndSubItem(token, reader);
				}
				// New values are appended after the existing ones: with 2 existing types and 3
				// read, a 5-element array holds the old types at 0 and 1 and the new ones at 2 to
				// 4.
				int existingCount = (existingTypes == null) ? 0 : existingTypes.Length;
				QuestItemType[] mergedTypes = new QuestItemType[existingCount + typeList.Count];
				// A null or empty existing array needs no copy, and the result is still a new
				// array, empty when nothing was read.
				if (existingCount != 0)
				{
					existingTypes.CopyTo(mergedTypes, 0);
				}
				typeList.CopyTo(mergedTypes, existingCount);
				obj.itemTypes = mergedTypes;
				break;
			}
			case 12:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				int[] existingCodes = obj.itemCodes;
				List<int> codeList = new List<int>();
				// Item codes use the same packed or unpacked handling as field 11, but store raw
				// integers with no enum check.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						codeList.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						codeList.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				// Same append rule as itemTypes: with 1 existing code and 2 read, the result has 3
				// codes in that order.
				int existingCount = (existingCodes == null) ? 0 : existingCodes.Length;
				int[] mergedCodes = new int[existingCount + codeList.Count];
				if (existingCount != 0)
				{
					existingCodes.CopyTo(mergedCodes, 0);
				}
				codeList.CopyTo(mergedCodes, existingCount);
				obj.itemCodes = mergedCodes;
				break;
			}
			case 13:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// A boolean arrives as a varint, and ReadBoolean turns it into true or false.
				obj.isCurrentCampaignArea = reader.ReadBoolean();
				break;
			case 14:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				int value = reader.ReadInt32();
				// Wire values 0 to 8 map in order onto CAMPAIGN_TYPE members, for example 3
				// becomes DAILY_QUEST; other values throw.
				switch (value)
				{
				case 0:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.NORMAL;
					break;
				case 1:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.GUILD_QUEST;
					break;
				case 2:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.EVENT_QUEST;
					break;
				case 3:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.DAILY_QUEST;
					break;
				case 4:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.DAY_OF_WEEK_QUEST;
					break;
				case 5:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.SHARED_MONSTER_QUEST;
					break;
				case 6:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.SPECIAL_QUEST;
					break;
				case 7:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.SPECIAL2_QUEST;
					break;
				case 8:
					campaignType = global::Solleren.Griffon.Network.CAMPAIGN_TYPE.TIME_LIMITED_QUEST;
					break;
				default:
					reader.ThrowEnumException(typeof(global::Solleren.Griffon.Network.CAMPAIGN_TYPE), value);
					break;
				}
				obj.campaignType = campaignType;
				break;
			}
			case 15:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// campaignCode is a plain integer and is overwritten on each occurrence.
				obj.campaignCode = reader.ReadInt32();
				break;
			case 16:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// Wire value 0 maps to NONE, so an unset or zero difficulty reads as NONE. Values
				// above 3 throw.
				int value = reader.ReadInt32();
				switch (value)
				{
				case 0:
					difficulty = global::Solleren.Griffon.Network.DIFFICULTY.NONE;
					break;
				case 1:
					difficulty = global::Solleren.Griffon.Network.DIFFICULTY.EASY;
					break;
				case 2:
					difficulty = global::Solleren.Griffon.Network.DIFFICULTY.NORMAL;
					break;
				case 3:
					difficulty = global::Solleren.Griffon.Network.DIFFICULTY.HARD;
					break;
				default:
					reader.ThrowEnumException(typeof(global::Solleren.Griffon.Network.DIFFICULTY), value);
					break;
				}
				obj.difficulty = difficulty;
				break;
			}
			case 17:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// The three bounty amounts in fields 17 to 19 are independent integers, each
				// overwritten by its last occurrence.
				obj.campaignBountyGold = reader.ReadInt32();
				break;
			case 18:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				obj.campaignBountyExp = reader.ReadInt32();
				break;
			case 19:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				obj.campaignBountyPoint = reader.ReadInt32();
				break;
			case 20:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// Bounty item types are decoded and appended exactly like field 11, but into
				// campaignBountyItemTypes.
				QuestItemType[] existingTypes = obj.campaignBountyItemTypes;
				List<QuestItemType> typeList = new List<QuestItemType>();
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						int value = reader.ReadInt32();
						switch (value)
						{
						case 0:
							questItemType = QuestItemType.MasterItem;
							break;
						case 1:
							questItemType = QuestItemType.MasterStackedItem;
							break;
						default:
							reader.ThrowEnumException(typeof(QuestItemType), value);
							break;
						}
						typeList.Add(questItemType);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						int value = reader.ReadInt32();
						switch (value)
						{
						case 0:
							questItemType = QuestItemType.MasterItem;
							break;
						case 1:
							questItemType = QuestItemType.MasterStackedItem;
							break;
						default:
							reader.ThrowEnumException(typeof(QuestItemType), value);
							break;
						}
						typeList.Add(questItemType);
					}
					ProtoReader.EndSubItem(token, reader);
				}
				int existingCount = (existingTypes == null) ? 0 : existingTypes.Length;
				QuestItemType[] mergedTypes = new QuestItemType[existingCount + typeList.Count];
				if (existingCount != 0)
				{
					existingTypes.CopyTo(mergedTypes, 0);
				}
				typeList.CopyTo(mergedTypes, existingCount);
				obj.campaignBountyItemTypes = mergedTypes;
				break;
			}
			case 21:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// Bounty item codes follow the field 12 pattern and are appended to
				// campaignBountyItemCodes.
				int[] existingCodes = obj.campaignBountyItemCodes;
				List<int> codeList = new List<int>();
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						codeList.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						codeList.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				int existingCount = (existingCodes == null) ? 0 : existingCodes.Length;
				int[] mergedCodes = new int[existingCount + codeList.Count];
				if (existingCount != 0)
				{
					existingCodes.CopyTo(mergedCodes, 0);
				}
				codeList.CopyTo(mergedCodes, existingCount);
				obj.campaignBountyItemCodes = mergedCodes;
				break;
			}
			case 22:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// enableChat, like the other booleans, keeps its previous value when the field is
				// absent.
				obj.enableChat = reader.ReadBoolean();
				break;
			case 23:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				obj.page = reader.ReadInt32();
				break;
			case 24:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// The position in fields 24 and 25 is stored as two separate integers, with no
				// range check.
				obj.posx = reader.ReadInt32();
				break;
			case 25:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				obj.posy = reader.ReadInt32();
				break;
			case 26:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				QuestAreaIdentifier parentAreaId = obj.parentAreaId;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// The parent area uses the same QuestAreaIdentifier overload as field 1, merging
				// into the current parentAreaId.
				QuestAreaIdentifier questAreaIdentifier = Read(parentAreaId, reader);
				ProtoReader.EndSubItem(token, reader);
				obj.parentAreaId = questAreaIdentifier;
				break;
			}
			case 27:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.description = text;
				}
				break;
			}
			case 28:
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// As with the other strings, a null read leaves the previous sprite name
				// unchanged.
				string text = reader.ReadString();
				if (text != null)
				{
					obj.dailyQuestSpriteName = text;
				}
				break;
			}
			case 29:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// dayOfTheWeek is stored as a raw integer with no range check, unlike the enum
				// fields.
				obj.dayOfTheWeek = reader.ReadInt32();
				break;
			case 30:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
				}
				// The last case in the switch; higher field numbers fall to default and are
				// skipped.
				obj.isNpcBattleQuest = reader.ReadBoolean();
				break;
			}
		}
		// Reached when the message had no fields at all, so an empty but registered instance is
		// returned instead of null.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new QuestAreaLocationData(), reader);
		}
		return obj;
	}
}
