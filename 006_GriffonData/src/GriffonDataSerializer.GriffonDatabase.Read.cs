/*
 * Rebuilds a GriffonDatabase from a protobuf stream by reading field headers one at a time and
 * sending each field number to the member it fills. Most fields are repeated runs of
 * length-delimited entries. For list fields, each entry becomes one element through the element
 * type's Read overload. For dictionary fields, each entry becomes one key/value pair through the
 * matching KeyValuePair Read overload. The target object is created the first time it is needed
 * and registered with the reader through NoteObject, so even an empty message yields an instance.
 * Collections already on a passed-in object are extended in place, and a newly built collection is
 * stored back on the object.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, NV1008

public sealed partial class GriffonDataSerializer : TypeModel
{
	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
	/// stream. It returns obj filled in, or a new GriffonDatabase when obj is null. Passing an
	/// existing obj merges into it: its list and dictionary instances are reused and appended to,
	/// and its ClientSettings is handed to the settings reader as a seed. The method never returns
	/// null, because the check after the loop creates an instance when no field did.
	/// </summary>
	private static GriffonDatabase Read(GriffonDatabase obj, ProtoBuf.ProtoReader reader)
	{
		// ReadFieldHeader moves to the next field and yields its number. A value of 0 or less
		// stops the loop. A zero-length input therefore never enters the switch, and obj stays as
		// passed in until the final check.
		for (int tag = reader.ReadFieldHeader(); tag > 0; tag = reader.ReadFieldHeader())
		{
			// Field numbers map one to one onto GriffonDatabase members. The numbers 15, 39, 45
			// and 61 have no case of their own. Like any number above 69, they are handled by the
			// default branch.
			switch (tag)
			{
			// Unrecognised fields still create obj before being skipped. This way the instance is
			// registered with the reader as soon as any field is seen, the same as in the
			// known-field branches.
			default:
				if (obj == null)
				{
					// The assignment is nested in the declaration, so obj and the local both refer
					// to the one new instance before it is noted.
					GriffonDatabase griffonDatabase = (obj = new GriffonDatabase());
					// NoteObject registers the new instance with the reader's object tracking. It
					// is called right after construction and before any child data is read, so the
					// registration happens before nested reads.
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
				}
				// SkipField consumes the whole value for the current header, whatever its wire
				// type. Without it, the next ReadFieldHeader would try to parse the skipped
				// payload as a header.
				reader.SkipField();
				break;
			// Dictionary field. Each repeated entry is a length-delimited sub-message holding one
			// key and one value. It is decoded by the KeyValuePair<int, AllianceTableData>
			// overload and inserted with Add.
			case 1:
			{
				// Every known field repeats this creation step because fields can arrive in any
				// order, and whichever one comes first must find obj ready.
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				// Reuses the dictionary already on obj. A caller that passes a filled object gets
				// these entries merged into its table rather than a fresh one.
				Dictionary<int, AllianceTableData> table = obj.AllianceTable;
				// existing keeps the original reference so that, after the loop, the code can tell
				// whether table was created here.
				Dictionary<int, AllianceTableData> existing = table;
				// A null member gets a new dictionary here. It is attached to obj only after all
				// entries of this run are read.
				if (table == null)
				{
					table = new Dictionary<int, AllianceTableData>();
				}
				// Keeps this field number so the loop below can take consecutive entries of the
				// same field without going back through the outer switch.
				int fieldNumber = reader.FieldNumber;
				// A do-while because the outer loop has already read the header of the first
				// entry. Each pass consumes exactly one entry.
				do
				{
					// target and table are the same reference. target only names the collection
					// being appended to in this pass.
					Dictionary<int, AllianceTableData> target = table;
					// The default pair (key 0, value null) is the seed, so no previous entry's key
					// or value is handed to the pair reader.
					KeyValuePair<int, AllianceTableData> emptyPair = default;
					KeyValuePair<int, AllianceTableData> seed = emptyPair;
					// StartSubItem enters this entry's length-delimited block. Its token must be
					// handed to the matching EndSubItem, which closes the block and returns the
					// reader to the enclosing GriffonDatabase message.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Overload resolution on the seed's type picks the KeyValuePair<int,
					// AllianceTableData> reader. Its returned pair becomes the entry.
					KeyValuePair<int, AllianceTableData> pair = Read(seed, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// Dictionary.Add throws ArgumentException when the key is already present.
					// That can happen for a key seen earlier in this run, in an earlier run of
					// field 1, or already on a passed-in object.
					target.Add(pair.Key, pair.Value);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// Evaluates to table only when a new dictionary was created above. When the member
				// was reused, it becomes null and the assignment is skipped, since the entries
				// were added in place. Example: AllianceTable is null on entry, so existing is
				// null and table is new. The comparison is true, and the new dictionary is
				// assigned.
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					// Once assigned, a later run of field 1 elsewhere in the stream finds this
					// dictionary on obj and appends to it instead of replacing it.
					obj.AllianceTable = existing;
				}
				break;
			}
			// List field. Each entry is a length-delimited BlowOffData message appended in arrival
			// order, so the list order matches the wire order.
			case 2:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				// Same reuse rule as the dictionary fields: an existing list is extended, never
				// cleared.
				List<BlowOffData> table = obj.BlowOffTable;
				List<BlowOffData> existing = table;
				if (table == null)
				{
					table = new List<BlowOffData>();
				}
				// TryReadFieldHeader(fieldNumber) consumes the next header only when it carries
				// this same number. Otherwise it leaves the header for the outer ReadFieldHeader,
				// which then routes it to its own case.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<BlowOffData> target = table;
					// The element read must sit between StartSubItem and EndSubItem. Outside that
					// pair, the element reader would not be bounded by this entry's length prefix.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// A null seed is passed for every entry, so no earlier element object is
					// handed to the element reader.
					BlowOffData item = Read((BlowOffData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// Elements follow any already in the list. Two runs of field 2 separated by
					// other fields therefore end up as one list in arrival order.
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// Same write-back test as field 1: only a list created in this case needs to be
				// stored on obj.
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.BlowOffTable = existing;
				}
				break;
			}
			// FaceTypeTable list. Example: headers arriving as 3, 3, 4, 3 give a run of two
			// FaceTypeData elements, then field 4. The outer loop then re-enters this case, finds
			// the now non-null list and appends the third element.
			case 3:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				List<FaceTypeData> table = obj.FaceTypeTable;
				List<FaceTypeData> existing = table;
				if (table == null)
				{
					table = new List<FaceTypeData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<FaceTypeData> target = table;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each element gets its own StartSubItem and EndSubItem pair, so every element
					// is read within the bounds of its own length prefix.
					FaceTypeData item = Read((FaceTypeData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.FaceTypeTable = existing;
				}
				break;
			}
			// FaceVariationTable list. How each FaceVariationData is decoded is left to that
			// type's own Read overload. This loop only brackets and appends.
			case 4:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				List<FaceVariationData> table = obj.FaceVariationTable;
				List<FaceVariationData> existing = table;
				if (table == null)
				{
					table = new List<FaceVariationData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<FaceVariationData> target = table;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					FaceVariationData item = Read((FaceVariationData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.FaceVariationTable = existing;
				}
				break;
			}
			// DescriptionDisplayTable list. A list already populated on obj keeps its elements,
			// and the new ones follow them.
			case 5:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				List<DescriptionDisplayData> table = obj.DescriptionDisplayTable;
				List<DescriptionDisplayData> existing = table;
				if (table == null)
				{
					table = new List<DescriptionDisplayData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<DescriptionDisplayData> target = table;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					DescriptionDisplayData item = Read((DescriptionDisplayData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.DescriptionDisplayTable = existing;
				}
				break;
			}
			// AttributeResistanceTable list, one AttributeResistanceData per repeated entry of
			// field 6.
			case 6:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				List<AttributeResistanceData> table = obj.AttributeResistanceTable;
				List<AttributeResistanceData> existing = table;
				if (table == null)
				{
					table = new List<AttributeResistanceData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<AttributeResistanceData> target = table;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AttributeResistanceData item = Read((AttributeResistanceData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.AttributeResistanceTable = existing;
				}
				break;
			}
			// BattleParameterLimitTable list. If the stream holds no field 7, this case never
			// runs, and the member keeps whatever value obj already had.
			case 7:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				List<BattleParameterLimitData> table = obj.BattleParameterLimitTable;
				List<BattleParameterLimitData> existing = table;
				if (table == null)
				{
					table = new List<BattleParameterLimitData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<BattleParameterLimitData> target = table;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					BattleParameterLimitData item = Read((BattleParameterLimitData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.BattleParameterLimitTable = existing;
				}
				break;
			}
			// HairStyleTable list of HairStyleData elements, in wire order.
			case 8:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				List<HairStyleData> table = obj.HairStyleTable;
				List<HairStyleData> existing = table;
				if (table == null)
				{
					table = new List<HairStyleData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<HairStyleData> target = table;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					HairStyleData item = Read((HairStyleData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.HairStyleTable = existing;
				}
				break;
			}
			// HairColorTable list of HairColorData elements, in wire order.
			case 9:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				List<HairColorData> table = obj.HairColorTable;
				List<HairColorData> existing = table;
				if (table == null)
				{
					table = new List<HairColorData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<HairColorData> target = table;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					HairColorData item = Read((HairColorData)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.HairColorTable = existing;
				}
				break;
			}
			// ItemIconTable dictionary keyed by int. It uses the same KeyValuePair<int,
			// ItemIconData> reader as field 11, but the two fields fill separate members.
			case 10:
			{
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				Dictionary<int, ItemIconData> table = obj.ItemIconTable;
				Dictionary<int, ItemIconData> existing = table;
				if (table == null)
				{
					table = new Dictionary<int, ItemIconData>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					Dictionary<int, ItemIconData> target = table;
					KeyValuePair<int, ItemIconData> emptyPair = default;
					KeyValuePair<int, ItemIconData> seed = emptyPair;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					KeyValuePair<int, ItemIconData> pair = Read(seed, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(pair.Key, pair.Value);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				existing = ((existing != table) ? table : null);
				if (existing != null)
				{
					obj.ItemIconTable = existing;
				}
				break;
			}
			// StackItemIconTable has the same key and value types as field 10 and is decoded the
			// same way, but into its own member.
			case 11:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, ItemIconData> table = obj.StackItemIconTable;
					Dictionary<int, ItemIconData> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, ItemIconData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, ItemIconData> target = table;
						KeyValuePair<int, ItemIconData> emptyPair = default;
						KeyValuePair<int, ItemIconData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, ItemIconData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// A key present in both field 10 and field 11 does not collide, since each
						// Add goes to a different dictionary.
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.StackItemIconTable = existing;
					}
				}
				break;
			// KnockbackTable list of KNOCKBACK_DATA elements.
			case 12:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<KNOCKBACK_DATA> table = obj.KnockbackTable;
					List<KNOCKBACK_DATA> existing = table;
					if (table == null)
					{
						table = new List<KNOCKBACK_DATA>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<KNOCKBACK_DATA> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KNOCKBACK_DATA item = Read((KNOCKBACK_DATA)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.KnockbackTable = existing;
					}
				}
				break;
			// MapTable list of MapInfo elements.
			case 13:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<MapInfo> table = obj.MapTable;
					List<MapInfo> existing = table;
					if (table == null)
					{
						table = new List<MapInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<MapInfo> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						MapInfo item = Read((MapInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.MapTable = existing;
					}
				}
				break;
			// MiniMapTable is a list of plain int32 values rather than sub-messages, so it accepts
			// both encodings of a repeated scalar.
			case 14:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<int> table = obj.MiniMapTable;
					List<int> existing = table;
					if (table == null)
					{
						table = new List<int>();
					}
					// WireType.String marks a length-delimited block, which is the packed form:
					// one header followed by many varints. Example: one field-14 header whose
					// block holds the varints 5, 7 and 9 adds three ints.
					if (reader.WireType == ProtoBuf.WireType.String)
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// HasSubValue with WireType.Variant reports whether the packed block still
						// has bytes left. The loop therefore ends at the block's length, not at a
						// header.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
						{
							// Values go straight into table, which is the same object that obj
							// holds or will hold.
							table.Add(reader.ReadInt32());
						}
						// EndSubItem closes the packed block. After it, the outer loop reads the
						// next header of the GriffonDatabase message.
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						// Unpacked form: each value has its own varint header. Consecutive
						// field-14 headers are consumed here. Example: three headers each carrying
						// a value give three adds, and then TryReadFieldHeader stops at the next
						// field.
						int fieldNumber = reader.FieldNumber;
						do
						{
							// ReadInt32 decodes the varint as a signed 32-bit value. Under the
							// standard encoding, negative values take ten bytes on the wire.
							table.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					// Both encodings append to the same table. A stream that has a packed run and
					// a later unpacked run for field 14 ends with all values in one list.
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.MiniMapTable = existing;
					}
				}
				break;
			// NavigationCharacterTable list whose elements are of type NaviCharacterData.
			case 16:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<NaviCharacterData> table = obj.NavigationCharacterTable;
					List<NaviCharacterData> existing = table;
					if (table == null)
					{
						table = new List<NaviCharacterData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<NaviCharacterData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						NaviCharacterData item = Read((NaviCharacterData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.NavigationCharacterTable = existing;
					}
				}
				break;
			// QuestAreaMapTable list of QuestAreaMapTableItem elements.
			case 17:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<QuestAreaMapTableItem> table = obj.QuestAreaMapTable;
					List<QuestAreaMapTableItem> existing = table;
					if (table == null)
					{
						table = new List<QuestAreaMapTableItem>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<QuestAreaMapTableItem> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						QuestAreaMapTableItem item = Read((QuestAreaMapTableItem)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.QuestAreaMapTable = existing;
					}
				}
				break;
			// MobSpeechTable maps uint keys to string values. Both halves of each entry come from
			// the KeyValuePair<uint, string> reader.
			case 18:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<uint, string> table = obj.MobSpeechTable;
					Dictionary<uint, string> existing = table;
					if (table == null)
					{
						table = new Dictionary<uint, string>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<uint, string> target = table;
						KeyValuePair<uint, string> emptyPair = default;
						KeyValuePair<uint, string> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<uint, string> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// Duplicate uint keys within field 18 make Dictionary.Add throw, which
						// ends the whole read with that exception.
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.MobSpeechTable = existing;
					}
				}
				break;
			// GuildRankTable dictionary from int to GuildRankInfo.
			case 19:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, GuildRankInfo> table = obj.GuildRankTable;
					Dictionary<int, GuildRankInfo> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, GuildRankInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, GuildRankInfo> target = table;
						KeyValuePair<int, GuildRankInfo> emptyPair = default;
						KeyValuePair<int, GuildRankInfo> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, GuildRankInfo> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.GuildRankTable = existing;
					}
				}
				break;
			// GuildStackedItemTable dictionary keyed by uint, unlike the int-keyed
			// StackedItemTable of field 27.
			case 20:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<uint, GuildStackedItemData> table = obj.GuildStackedItemTable;
					Dictionary<uint, GuildStackedItemData> existing = table;
					if (table == null)
					{
						table = new Dictionary<uint, GuildStackedItemData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<uint, GuildStackedItemData> target = table;
						KeyValuePair<uint, GuildStackedItemData> emptyPair = default;
						KeyValuePair<uint, GuildStackedItemData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<uint, GuildStackedItemData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.GuildStackedItemTable = existing;
					}
				}
				break;
			// String-keyed table of AndroidBillingData. Dictionary.Add throws
			// ArgumentNullException for a null key and ArgumentException for a repeated one, so
			// every entry must carry a distinct non-null key.
			case 21:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<string, AndroidBillingData> table = obj.AndroidBillingTable;
					Dictionary<string, AndroidBillingData> existing = table;
					if (table == null)
					{
						table = new Dictionary<string, AndroidBillingData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<string, AndroidBillingData> target = table;
						KeyValuePair<string, AndroidBillingData> emptyPair = default;
						KeyValuePair<string, AndroidBillingData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<string, AndroidBillingData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.AndroidBillingTable = existing;
					}
				}
				break;
			// String-keyed billing table with the same key rules as field 21, stored in its own
			// member.
			case 22:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<string, NaverBillingData> table = obj.NaverBillingTable;
					Dictionary<string, NaverBillingData> existing = table;
					if (table == null)
					{
						table = new Dictionary<string, NaverBillingData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<string, NaverBillingData> target = table;
						KeyValuePair<string, NaverBillingData> emptyPair = default;
						KeyValuePair<string, NaverBillingData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<string, NaverBillingData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.NaverBillingTable = existing;
					}
				}
				break;
			// A third string-keyed billing table. A key appearing here and in field 21 or 22 does
			// not collide, because each field fills its own dictionary.
			case 23:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<string, IosBillingData> table = obj.IosBillingTable;
					Dictionary<string, IosBillingData> existing = table;
					if (table == null)
					{
						table = new Dictionary<string, IosBillingData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<string, IosBillingData> target = table;
						KeyValuePair<string, IosBillingData> emptyPair = default;
						KeyValuePair<string, IosBillingData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<string, IosBillingData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.IosBillingTable = existing;
					}
				}
				break;
			// ExchangeContentsItemTable list of ExchangeContentsItemTableInfo elements.
			case 24:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<ExchangeContentsItemTableInfo> table = obj.ExchangeContentsItemTable;
					List<ExchangeContentsItemTableInfo> existing = table;
					if (table == null)
					{
						table = new List<ExchangeContentsItemTableInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<ExchangeContentsItemTableInfo> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						ExchangeContentsItemTableInfo item = Read((ExchangeContentsItemTableInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.ExchangeContentsItemTable = existing;
					}
				}
				break;
			// ExchangeContentTable maps int keys to ExchangeContentTableInfoList values. Each
			// value arrives whole from the pair reader.
			case 25:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, ExchangeContentTableInfoList> table = obj.ExchangeContentTable;
					Dictionary<int, ExchangeContentTableInfoList> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, ExchangeContentTableInfoList>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, ExchangeContentTableInfoList> target = table;
						KeyValuePair<int, ExchangeContentTableInfoList> emptyPair = default;
						KeyValuePair<int, ExchangeContentTableInfoList> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, ExchangeContentTableInfoList> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.ExchangeContentTable = existing;
					}
				}
				break;
			// EquipItemTable dictionary from int to EquipmentItem.
			case 26:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, EquipmentItem> table = obj.EquipItemTable;
					Dictionary<int, EquipmentItem> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, EquipmentItem>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, EquipmentItem> target = table;
						KeyValuePair<int, EquipmentItem> emptyPair = default;
						KeyValuePair<int, EquipmentItem> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, EquipmentItem> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.EquipItemTable = existing;
					}
				}
				break;
			// StackedItemTable dictionary from int to StackItem.
			case 27:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, StackItem> table = obj.StackedItemTable;
					Dictionary<int, StackItem> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, StackItem>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, StackItem> target = table;
						KeyValuePair<int, StackItem> emptyPair = default;
						KeyValuePair<int, StackItem> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, StackItem> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.StackedItemTable = existing;
					}
				}
				break;
			// ClientSettings is a single embedded message, not a repeated one, so there is no run
			// loop and no TryReadFieldHeader here.
			case 28:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					// The current ClientSettings, possibly null, is passed as the seed, so the
					// settings reader receives the existing object. A second field 28 later in the
					// stream is therefore given the result of the first.
					ClientSettingsData settings = obj.ClientSettings;
					// The token bounds the settings reader to this field's length-delimited bytes.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					ClientSettingsData instance = Read(settings, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					ClientSettingsData loaded = instance;
					// The member is overwritten only with a non-null result. A null from the
					// reader leaves the previous settings in place.
					if (loaded != null)
					{
						obj.ClientSettings = loaded;
					}
				}
				break;
			// QuestAreaLocationTable list of QuestAreaLocationData elements.
			case 29:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<QuestAreaLocationData> table = obj.QuestAreaLocationTable;
					List<QuestAreaLocationData> existing = table;
					if (table == null)
					{
						table = new List<QuestAreaLocationData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<QuestAreaLocationData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						QuestAreaLocationData item = Read((QuestAreaLocationData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.QuestAreaLocationTable = existing;
					}
				}
				break;
			// ConditionVisualTable is keyed by the ConditionAction enum. Two entries carrying the
			// same enum value collide in Add.
			case 30:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<ConditionAction, ConditionVisualData> table = obj.ConditionVisualTable;
					Dictionary<ConditionAction, ConditionVisualData> existing = table;
					if (table == null)
					{
						table = new Dictionary<ConditionAction, ConditionVisualData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<ConditionAction, ConditionVisualData> target = table;
						KeyValuePair<ConditionAction, ConditionVisualData> emptyPair = default;
						KeyValuePair<ConditionAction, ConditionVisualData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<ConditionAction, ConditionVisualData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.ConditionVisualTable = existing;
					}
				}
				break;
			// RepulsiveForceTable list of RepulsiveForceData elements.
			case 31:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<RepulsiveForceData> table = obj.RepulsiveForceTable;
					List<RepulsiveForceData> existing = table;
					if (table == null)
					{
						table = new List<RepulsiveForceData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<RepulsiveForceData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						RepulsiveForceData item = Read((RepulsiveForceData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.RepulsiveForceTable = existing;
					}
				}
				break;
			// BattleRankTable list of BattleRankData. BattleRankSettingsInfo elements go to a
			// separate list in field 53.
			case 32:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<BattleRankData> table = obj.BattleRankTable;
					List<BattleRankData> existing = table;
					if (table == null)
					{
						table = new List<BattleRankData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<BattleRankData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						BattleRankData item = Read((BattleRankData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.BattleRankTable = existing;
					}
				}
				break;
			// CharacterDramaTable maps each int key to a whole List<CharacterDramaData>. The pair
			// reader builds that inner list, and this loop only inserts it.
			case 33:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, List<CharacterDramaData>> table = obj.CharacterDramaTable;
					Dictionary<int, List<CharacterDramaData>> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, List<CharacterDramaData>>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, List<CharacterDramaData>> target = table;
						KeyValuePair<int, List<CharacterDramaData>> emptyPair = default;
						KeyValuePair<int, List<CharacterDramaData>> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// The seed's value is a null list, so each entry's list starts from
						// nothing in the pair reader.
						KeyValuePair<int, List<CharacterDramaData>> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// The inner list is stored as returned. Two entries with the same int key
						// do not merge their lists; the second one makes Add throw.
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.CharacterDramaTable = existing;
					}
				}
				break;
			// CharacterMakeBodyTable list of CharacterMakeBodyData elements.
			case 34:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<CharacterMakeBodyData> table = obj.CharacterMakeBodyTable;
					List<CharacterMakeBodyData> existing = table;
					if (table == null)
					{
						table = new List<CharacterMakeBodyData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<CharacterMakeBodyData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						CharacterMakeBodyData item = Read((CharacterMakeBodyData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.CharacterMakeBodyTable = existing;
					}
				}
				break;
			// CharacterMakeEquipmentTable list of CharacterMakeEquipmentData elements.
			case 35:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<CharacterMakeEquipmentData> table = obj.CharacterMakeEquipmentTable;
					List<CharacterMakeEquipmentData> existing = table;
					if (table == null)
					{
						table = new List<CharacterMakeEquipmentData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<CharacterMakeEquipmentData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						CharacterMakeEquipmentData item = Read((CharacterMakeEquipmentData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.CharacterMakeEquipmentTable = existing;
					}
				}
				break;
			// PrefixTable list of PrefixData. The per-RARITY lists of PrefixLevelData are read
			// separately in field 38.
			case 36:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<PrefixData> table = obj.PrefixTable;
					List<PrefixData> existing = table;
					if (table == null)
					{
						table = new List<PrefixData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PrefixData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PrefixData item = Read((PrefixData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.PrefixTable = existing;
					}
				}
				break;
			// exSkillIDList holds a Dictionary<uint, uint> filled pair by pair. Both key and value
			// come from the KeyValuePair<uint, uint> reader.
			case 37:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<uint, uint> table = obj.exSkillIDList;
					Dictionary<uint, uint> existing = table;
					if (table == null)
					{
						table = new Dictionary<uint, uint>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<uint, uint> target = table;
						KeyValuePair<uint, uint> emptyPair = default;
						KeyValuePair<uint, uint> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<uint, uint> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.exSkillIDList = existing;
					}
				}
				break;
			// PrefixLevelTable is keyed by the RARITY enum. Each value is a List<PrefixLevelData>
			// produced whole by the pair reader.
			case 38:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<RARITY, List<PrefixLevelData>> table = obj.PrefixLevelTable;
					Dictionary<RARITY, List<PrefixLevelData>> existing = table;
					if (table == null)
					{
						table = new Dictionary<RARITY, List<PrefixLevelData>>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<RARITY, List<PrefixLevelData>> target = table;
						KeyValuePair<RARITY, List<PrefixLevelData>> emptyPair = default;
						KeyValuePair<RARITY, List<PrefixLevelData>> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<RARITY, List<PrefixLevelData>> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.PrefixLevelTable = existing;
					}
				}
				break;
			// RarityTable, also keyed by RARITY, holds one RarityTableInfo per key.
			case 40:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<RARITY, RarityTableInfo> table = obj.RarityTable;
					Dictionary<RARITY, RarityTableInfo> existing = table;
					if (table == null)
					{
						table = new Dictionary<RARITY, RarityTableInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<RARITY, RarityTableInfo> target = table;
						KeyValuePair<RARITY, RarityTableInfo> emptyPair = default;
						KeyValuePair<RARITY, RarityTableInfo> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<RARITY, RarityTableInfo> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.RarityTable = existing;
					}
				}
				break;
			// StringTable has two levels: an outer uint key selects an inner Dictionary<uint,
			// string> that the pair reader builds complete. Example: entries with outer keys 1 and
			// 2 give two inner dictionaries. A third entry with outer key 1 throws in Add rather
			// than merging into the first.
			case 41:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<uint, Dictionary<uint, string>> table = obj.StringTable;
					Dictionary<uint, Dictionary<uint, string>> existing = table;
					if (table == null)
					{
						table = new Dictionary<uint, Dictionary<uint, string>>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<uint, Dictionary<uint, string>> target = table;
						KeyValuePair<uint, Dictionary<uint, string>> emptyPair = default;
						KeyValuePair<uint, Dictionary<uint, string>> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// The seed's value is null, so every outer entry's inner dictionary is
						// started by the pair reader rather than taken from an earlier entry.
						KeyValuePair<uint, Dictionary<uint, string>> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.StringTable = existing;
					}
				}
				break;
			// ExchangeTable dictionary from int to ExchangeData.
			case 42:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, ExchangeData> table = obj.ExchangeTable;
					Dictionary<int, ExchangeData> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, ExchangeData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, ExchangeData> target = table;
						KeyValuePair<int, ExchangeData> emptyPair = default;
						KeyValuePair<int, ExchangeData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, ExchangeData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.ExchangeTable = existing;
					}
				}
				break;
			// EnhanceLevelTable is keyed by RARITY with List<EnhanceLevelData> values and is read
			// the same way as field 38.
			case 43:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<RARITY, List<EnhanceLevelData>> table = obj.EnhanceLevelTable;
					Dictionary<RARITY, List<EnhanceLevelData>> existing = table;
					if (table == null)
					{
						table = new Dictionary<RARITY, List<EnhanceLevelData>>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<RARITY, List<EnhanceLevelData>> target = table;
						KeyValuePair<RARITY, List<EnhanceLevelData>> emptyPair = default;
						KeyValuePair<RARITY, List<EnhanceLevelData>> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<RARITY, List<EnhanceLevelData>> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.EnhanceLevelTable = existing;
					}
				}
				break;
			// LotteryTable dictionary from int to LotteryData. LotteryLineupData lists are read
			// separately in field 54.
			case 44:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, LotteryData> table = obj.LotteryTable;
					Dictionary<int, LotteryData> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, LotteryData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, LotteryData> target = table;
						KeyValuePair<int, LotteryData> emptyPair = default;
						KeyValuePair<int, LotteryData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, LotteryData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.LotteryTable = existing;
					}
				}
				break;
			// ShopItemTable dictionary from int to ShopItemInfo.
			case 46:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, ShopItemInfo> table = obj.ShopItemTable;
					Dictionary<int, ShopItemInfo> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, ShopItemInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, ShopItemInfo> target = table;
						KeyValuePair<int, ShopItemInfo> emptyPair = default;
						KeyValuePair<int, ShopItemInfo> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, ShopItemInfo> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.ShopItemTable = existing;
					}
				}
				break;
			// UserRankTable dictionary from int to UserRankInfo, separate from the int-keyed
			// GuildRankTable of field 19.
			case 47:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, UserRankInfo> table = obj.UserRankTable;
					Dictionary<int, UserRankInfo> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, UserRankInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, UserRankInfo> target = table;
						KeyValuePair<int, UserRankInfo> emptyPair = default;
						KeyValuePair<int, UserRankInfo> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, UserRankInfo> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.UserRankTable = existing;
					}
				}
				break;
			// SkillTreeNodeTable list of SkillTreeNode elements.
			case 48:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<SkillTreeNode> table = obj.SkillTreeNodeTable;
					List<SkillTreeNode> existing = table;
					if (table == null)
					{
						table = new List<SkillTreeNode>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<SkillTreeNode> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						SkillTreeNode item = Read((SkillTreeNode)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.SkillTreeNodeTable = existing;
					}
				}
				break;
			// QuestTable list of QuestTableItem elements.
			case 49:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<QuestTableItem> table = obj.QuestTable;
					List<QuestTableItem> existing = table;
					if (table == null)
					{
						table = new List<QuestTableItem>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<QuestTableItem> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						QuestTableItem item = Read((QuestTableItem)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.QuestTable = existing;
					}
				}
				break;
			// SkillTable is the only dictionary in this method keyed by long. The 64-bit key comes
			// from the KeyValuePair<long, SKILL_DATA> reader.
			case 50:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<long, SKILL_DATA> table = obj.SkillTable;
					Dictionary<long, SKILL_DATA> existing = table;
					if (table == null)
					{
						table = new Dictionary<long, SKILL_DATA>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<long, SKILL_DATA> target = table;
						KeyValuePair<long, SKILL_DATA> emptyPair = default;
						KeyValuePair<long, SKILL_DATA> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<long, SKILL_DATA> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.SkillTable = existing;
					}
				}
				break;
			// SkillActionTable dictionary from uint to SKILL_ACTION_DATA.
			case 51:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<uint, SKILL_ACTION_DATA> table = obj.SkillActionTable;
					Dictionary<uint, SKILL_ACTION_DATA> existing = table;
					if (table == null)
					{
						table = new Dictionary<uint, SKILL_ACTION_DATA>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<uint, SKILL_ACTION_DATA> target = table;
						KeyValuePair<uint, SKILL_ACTION_DATA> emptyPair = default;
						KeyValuePair<uint, SKILL_ACTION_DATA> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<uint, SKILL_ACTION_DATA> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.SkillActionTable = existing;
					}
				}
				break;
			// ConditionTable dictionary from uint to ConditionData. The ConditionAction-keyed
			// visuals are in field 30.
			case 52:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<uint, ConditionData> table = obj.ConditionTable;
					Dictionary<uint, ConditionData> existing = table;
					if (table == null)
					{
						table = new Dictionary<uint, ConditionData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<uint, ConditionData> target = table;
						KeyValuePair<uint, ConditionData> emptyPair = default;
						KeyValuePair<uint, ConditionData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<uint, ConditionData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.ConditionTable = existing;
					}
				}
				break;
			// BattleRankSettingsTable list of BattleRankSettingsInfo elements.
			case 53:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<BattleRankSettingsInfo> table = obj.BattleRankSettingsTable;
					List<BattleRankSettingsInfo> existing = table;
					if (table == null)
					{
						table = new List<BattleRankSettingsInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<BattleRankSettingsInfo> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						BattleRankSettingsInfo item = Read((BattleRankSettingsInfo)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.BattleRankSettingsTable = existing;
					}
				}
				break;
			// LotteryLineupTable maps int keys to List<LotteryLineupData>, with each list built
			// whole per entry, as in field 33.
			case 54:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, List<LotteryLineupData>> table = obj.LotteryLineupTable;
					Dictionary<int, List<LotteryLineupData>> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, List<LotteryLineupData>>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, List<LotteryLineupData>> target = table;
						KeyValuePair<int, List<LotteryLineupData>> emptyPair = default;
						KeyValuePair<int, List<LotteryLineupData>> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, List<LotteryLineupData>> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.LotteryLineupTable = existing;
					}
				}
				break;
			// MercenaryAiTable list of MercenaryAiData elements.
			case 55:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<MercenaryAiData> table = obj.MercenaryAiTable;
					List<MercenaryAiData> existing = table;
					if (table == null)
					{
						table = new List<MercenaryAiData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<MercenaryAiData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						MercenaryAiData item = Read((MercenaryAiData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.MercenaryAiTable = existing;
					}
				}
				break;
			// LevelParamTable is keyed by the JOB enum with JobInfo values. Field 62 uses the same
			// key type for JobData in a different member.
			case 56:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<JOB, JobInfo> table = obj.LevelParamTable;
					Dictionary<JOB, JobInfo> existing = table;
					if (table == null)
					{
						table = new Dictionary<JOB, JobInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<JOB, JobInfo> target = table;
						KeyValuePair<JOB, JobInfo> emptyPair = default;
						KeyValuePair<JOB, JobInfo> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<JOB, JobInfo> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.LevelParamTable = existing;
					}
				}
				break;
			// MobTable dictionary from uint to MOB_DATA.
			case 57:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<uint, MOB_DATA> table = obj.MobTable;
					Dictionary<uint, MOB_DATA> existing = table;
					if (table == null)
					{
						table = new Dictionary<uint, MOB_DATA>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<uint, MOB_DATA> target = table;
						KeyValuePair<uint, MOB_DATA> emptyPair = default;
						KeyValuePair<uint, MOB_DATA> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<uint, MOB_DATA> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.MobTable = existing;
					}
				}
				break;
			// NgwordTable list of NgwordData elements.
			case 58:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<NgwordData> table = obj.NgwordTable;
					List<NgwordData> existing = table;
					if (table == null)
					{
						table = new List<NgwordData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<NgwordData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						NgwordData item = Read((NgwordData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.NgwordTable = existing;
					}
				}
				break;
			// PassiveSkillTable list of PassiveSkillData. PassiveSkillLearningData is read into a
			// separate list by field 67.
			case 59:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<PassiveSkillData> table = obj.PassiveSkillTable;
					List<PassiveSkillData> existing = table;
					if (table == null)
					{
						table = new List<PassiveSkillData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PassiveSkillData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PassiveSkillData item = Read((PassiveSkillData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.PassiveSkillTable = existing;
					}
				}
				break;
			// SharedMonsterDamageRewardTable is keyed by QuestAreaIdentifier. Duplicate detection
			// in Add depends on how that type implements equality and hashing.
			case 60:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo> table = obj.SharedMonsterDamageRewardTable;
					Dictionary<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo> existing = table;
					if (table == null)
					{
						table = new Dictionary<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo> target = table;
						KeyValuePair<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo> emptyPair = default;
						KeyValuePair<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<QuestAreaIdentifier, SharedMonsterDamageRewardTableAreaInfo> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.SharedMonsterDamageRewardTable = existing;
					}
				}
				break;
			// JobTable is keyed by JOB with JobData values. A JOB key may appear both here and in
			// field 56 without collision, because the dictionaries are separate.
			case 62:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<JOB, JobData> table = obj.JobTable;
					Dictionary<JOB, JobData> existing = table;
					if (table == null)
					{
						table = new Dictionary<JOB, JobData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<JOB, JobData> target = table;
						KeyValuePair<JOB, JobData> emptyPair = default;
						KeyValuePair<JOB, JobData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<JOB, JobData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.JobTable = existing;
					}
				}
				break;
			// AchievementTable list of AchievementTableData elements.
			case 63:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<AchievementTableData> table = obj.AchievementTable;
					List<AchievementTableData> existing = table;
					if (table == null)
					{
						table = new List<AchievementTableData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<AchievementTableData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						AchievementTableData item = Read((AchievementTableData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.AchievementTable = existing;
					}
				}
				break;
			// RewardTable list of RewardTableData elements.
			case 64:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<RewardTableData> table = obj.RewardTable;
					List<RewardTableData> existing = table;
					if (table == null)
					{
						table = new List<RewardTableData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<RewardTableData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						RewardTableData item = Read((RewardTableData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.RewardTable = existing;
					}
				}
				break;
			// BattleDemographicTable list of BattleDemographicData elements.
			case 65:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<BattleDemographicData> table = obj.BattleDemographicTable;
					List<BattleDemographicData> existing = table;
					if (table == null)
					{
						table = new List<BattleDemographicData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<BattleDemographicData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						BattleDemographicData item = Read((BattleDemographicData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.BattleDemographicTable = existing;
					}
				}
				break;
			// AvatarItemDataTable list of AvatarItemTableData elements.
			case 66:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<AvatarItemTableData> table = obj.AvatarItemDataTable;
					List<AvatarItemTableData> existing = table;
					if (table == null)
					{
						table = new List<AvatarItemTableData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<AvatarItemTableData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						AvatarItemTableData item = Read((AvatarItemTableData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.AvatarItemDataTable = existing;
					}
				}
				break;
			// PassiveSkillLearningTable list of PassiveSkillLearningData elements.
			case 67:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<PassiveSkillLearningData> table = obj.PassiveSkillLearningTable;
					List<PassiveSkillLearningData> existing = table;
					if (table == null)
					{
						table = new List<PassiveSkillLearningData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PassiveSkillLearningData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PassiveSkillLearningData item = Read((PassiveSkillLearningData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.PassiveSkillLearningTable = existing;
					}
				}
				break;
			// TalkNpcTable dictionary from int to TalkNpcTableData.
			case 68:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					Dictionary<int, TalkNpcTableData> table = obj.TalkNpcTable;
					Dictionary<int, TalkNpcTableData> existing = table;
					if (table == null)
					{
						table = new Dictionary<int, TalkNpcTableData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						Dictionary<int, TalkNpcTableData> target = table;
						KeyValuePair<int, TalkNpcTableData> emptyPair = default;
						KeyValuePair<int, TalkNpcTableData> seed = emptyPair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, TalkNpcTableData> pair = Read(seed, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(pair.Key, pair.Value);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.TalkNpcTable = existing;
					}
				}
				break;
			// BattlePointTable list of BattlePointTableData. This is the highest field number
			// handled, so any larger number goes to the default branch and is skipped.
			case 69:
				if (obj == null)
				{
					GriffonDatabase griffonDatabase = new GriffonDatabase();
					ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
					obj = griffonDatabase;
				}
				{
					List<BattlePointTableData> table = obj.BattlePointTable;
					List<BattlePointTableData> existing = table;
					if (table == null)
					{
						table = new List<BattlePointTableData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<BattlePointTableData> target = table;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						BattlePointTableData item = Read((BattlePointTableData)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					existing = ((existing != table) ? table : null);
					if (existing != null)
					{
						obj.BattlePointTable = existing;
					}
				}
				break;
			}
		}
		// obj is still null here only when obj was null on entry and the loop saw no fields, for
		// example a zero-length sub-message. The instance is created and noted so the caller never
		// receives null.
		if (obj == null)
		{
			GriffonDatabase griffonDatabase = new GriffonDatabase();
			ProtoBuf.ProtoReader.NoteObject(griffonDatabase, reader);
			obj = griffonDatabase;
		}
		// When obj was passed in non-null, the same reference comes back with its members updated
		// in place.
		return obj;
	}
}
