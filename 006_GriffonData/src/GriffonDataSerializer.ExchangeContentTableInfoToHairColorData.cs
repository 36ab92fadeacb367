/*
 * Protobuf-net serialization for six record types and one keyed list, each handled by a Write and
 * Read pair that must agree on field numbers and wire types. Write emits a field only when its
 * value is not zero or null, so default values never reach the stream, and Read then leaves those
 * members untouched. Read walks field headers until the reader returns zero or less, creates the
 * target instance on the first field it meets and registers it with NoteObject, and still returns
 * a new instance for an empty message. Nested records and lists go through sub-item tokens, and
 * icon data goes through BclHelpers as a tracked reference.
 */
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using System.Collections.Generic;
using ProtoBuf.Meta;
using GriffonData;

public sealed partial class GriffonDataSerializer : TypeModel
{
	/// <summary>
	/// Writes up to eleven fields, numbered 1 to 11 in declaration order. Integers are varints, and
	/// strings, the icon and each list element are length-delimited. Read(ExchangeContentTableInfo,
	/// ProtoReader) must keep the same numbers.
	/// </summary>
	private static void Write(ExchangeContentTableInfo obj, ProtoWriter writer)
	{
		// The match must be exact, because the field list below is fixed for this type and would
		// drop any members a subclass adds. A derived instance therefore makes
		// ThrowUnexpectedSubtype throw instead of being written partially.
		if (obj.GetType() != typeof(ExchangeContentTableInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ExchangeContentTableInfo), obj.GetType());
		}
		int code = obj.code;
		// Zero is skipped. A record with code 0 carries no field 1, and reading it back leaves
		// code at whatever the receiving instance already holds. As a standard protobuf varint, a
		// negative value takes ten bytes.
		if (code != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(code, writer);
		}
		int masterExchangeCode = obj.masterExchangeCode;
		if (masterExchangeCode != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(masterExchangeCode, writer);
		}
		int iconId = obj.iconId;
		if (iconId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(iconId, writer);
		}
		string name = obj.name;
		// Only a null string is omitted. An empty string is still written as field 4 with length
		// zero.
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		string description = obj.description;
		if (description != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(description, writer);
		}
		int price = obj.price;
		if (price != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(price, writer);
		}
		int stockType = obj.stockType;
		if (stockType != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(stockType, writer);
		}
		int max_stock = obj.max_stock;
		if (max_stock != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(max_stock, writer);
		}
		int position = obj.position;
		if (position != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(position, writer);
		}
		ItemIconData Icon = obj.Icon;
		// The icon is written through BclHelpers with AsReference. An ItemIconData instance
		// reached more than once in the same write can be stored once and referred to afterwards.
		// The key and options here must match those passed to ReadNetObject in Read.
		if (Icon != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			BclHelpers.WriteNetObject(Icon, writer, 28, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
		}
		List<ExchangeContentsItemTableInfo> itemInfos = obj.ItemInfos;
		if (itemInfos != null)
		{
			// Each element becomes its own field-11 entry wrapped in a sub-item, so a list of
			// three produces three consecutive field-11 headers. An empty list writes nothing and
			// reads back as absent.
			foreach (ExchangeContentsItemTableInfo item in itemInfos)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				// The token from StartSubItem must be passed to EndSubItem after the element is
				// written, so that the element's length prefix can be completed.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Fills obj if the caller passes one, merging stream values over its current members, and
	/// otherwise builds a new instance. Fields may arrive in any order, and a repeated scalar field
	/// ends up holding the last value read.
	/// </summary>
	private static ExchangeContentTableInfo Read(ExchangeContentTableInfo obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// The instance is created only when the first field arrives, and NoteObject
				// registers it with the reader before any nested data is read. This lets a
				// reference read later in the same message resolve to this object.
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo, reader);
					obj = exchangeContentTableInfo;
				}
				// A field-1 value of 0 still overwrites code, because only the writer skips zeros.
				int value = reader.ReadInt32();
				obj.code = value;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo2 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo2, reader);
					obj = exchangeContentTableInfo2;
				}
				int value = reader.ReadInt32();
				obj.masterExchangeCode = value;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo3 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo3, reader);
					obj = exchangeContentTableInfo3;
				}
				int value = reader.ReadInt32();
				obj.iconId = value;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo4 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo4, reader);
					obj = exchangeContentTableInfo4;
				}
				string text = reader.ReadString();
				// A null result keeps any name already on obj, so a merge into an existing
				// instance does not blank it.
				if (text != null)
				{
					obj.name = text;
				}
				continue;
			}
			if (fieldNumber == 5)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo5 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo5, reader);
					obj = exchangeContentTableInfo5;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.description = text;
				}
				continue;
			}
			if (fieldNumber == 6)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo6 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo6, reader);
					obj = exchangeContentTableInfo6;
				}
				int value = reader.ReadInt32();
				obj.price = value;
				continue;
			}
			if (fieldNumber == 7)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo7 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo7, reader);
					obj = exchangeContentTableInfo7;
				}
				int value = reader.ReadInt32();
				obj.stockType = value;
				continue;
			}
			if (fieldNumber == 8)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo8 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo8, reader);
					obj = exchangeContentTableInfo8;
				}
				int value = reader.ReadInt32();
				obj.max_stock = value;
				continue;
			}
			if (fieldNumber == 9)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo9 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo9, reader);
					obj = exchangeContentTableInfo9;
				}
				int value = reader.ReadInt32();
				obj.position = value;
				continue;
			}
			if (fieldNumber == 10)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo10 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo10, reader);
					obj = exchangeContentTableInfo10;
				}
				// The current obj.Icon is passed in so that ReadNetObject can fill an existing
				// icon or resolve a tracked reference. A null result leaves the member as it was.
				ItemIconData itemIconData = (ItemIconData)BclHelpers.ReadNetObject(obj.Icon, reader, 28, typeof(ItemIconData), BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
				if (itemIconData != null)
				{
					obj.Icon = itemIconData;
				}
				continue;
			}
			if (fieldNumber == 11)
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo11 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo11, reader);
					obj = exchangeContentTableInfo11;
				}
				// The existing list is kept when there is one, so incoming items are appended to
				// it. For example, an instance that already holds two items and reads three
				// field-11 entries ends with five.
				List<ExchangeContentsItemTableInfo> list = obj.ItemInfos;
				List<ExchangeContentsItemTableInfo> originalList = list;
				if (list == null)
				{
					list = new List<ExchangeContentsItemTableInfo>();
				}
				// The loop reuses the current field number so that TryReadFieldHeader consumes
				// only the consecutive field-11 entries. A different header that follows stays for
				// the outer loop to handle.
				fieldNumber = reader.FieldNumber;
				do
				{
					List<ExchangeContentsItemTableInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each element is read into a new instance, with null passed, and is bracketed
					// by its own sub-item so that the reader stops at the element's length.
					ExchangeContentsItemTableInfo item = Read((ExchangeContentsItemTableInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// The list is assigned back only when a new one was created here. An existing list
				// was already changed in place, so reassigning it is skipped.
				originalList = ((originalList != list) ? list : null);
				if (originalList != null)
				{
					obj.ItemInfos = originalList;
				}
			}
			else
			{
				if (obj == null)
				{
					ExchangeContentTableInfo exchangeContentTableInfo12 = new ExchangeContentTableInfo();
					ProtoReader.NoteObject(exchangeContentTableInfo12, reader);
					obj = exchangeContentTableInfo12;
				}
				// Unknown field numbers are skipped rather than rejected, so data that carries
				// extra fields can still be read.
				reader.SkipField();
			}
		}
		// A message with no fields at all still yields a new, registered instance, so callers
		// never get null back.
		if (obj == null)
		{
			ExchangeContentTableInfo exchangeContentTableInfo13 = new ExchangeContentTableInfo();
			ProtoReader.NoteObject(exchangeContentTableInfo13, reader);
			obj = exchangeContentTableInfo13;
		}
		return obj;
	}

	/// <summary>
	/// Writes each dictionary entry as a separate field-1 sub-item, which the KeyValuePair Write
	/// overload fills with the key and the record. Entries come out in the dictionary's enumeration
	/// order. A null or empty dictionary writes nothing.
	/// </summary>
	private static void Write(ExchangeContentTableInfoList obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(ExchangeContentTableInfoList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ExchangeContentTableInfoList), obj.GetType());
		}
		Dictionary<int, ExchangeContentTableInfo> infos = obj.Infos;
		if (infos != null)
		{
			foreach (KeyValuePair<int, ExchangeContentTableInfo> item in infos)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// The entry is a struct and is passed here as null, so no instance is given to
				// StartSubItem for this sub-item.
				SubItemToken token = ProtoWriter.StartSubItem(null, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Reads consecutive field-1 entries into obj.Infos, reusing an existing dictionary when there
	/// is one and assigning a new one only when it had to be created. Headers other than field 1
	/// are skipped.
	/// </summary>
	private static ExchangeContentTableInfoList Read(ExchangeContentTableInfoList obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					ExchangeContentTableInfoList exchangeContentTableInfoList = new ExchangeContentTableInfoList();
					ProtoReader.NoteObject(exchangeContentTableInfoList, reader);
					obj = exchangeContentTableInfoList;
				}
				Dictionary<int, ExchangeContentTableInfo> infos = obj.Infos;
				Dictionary<int, ExchangeContentTableInfo> dictionary = infos;
				if (infos == null)
				{
					infos = new Dictionary<int, ExchangeContentTableInfo>();
				}
				fieldNumber = reader.FieldNumber;
				do
				{
					Dictionary<int, ExchangeContentTableInfo> target = infos;
					// Each entry starts as a default pair and is filled by the KeyValuePair Read
					// overload within its own sub-item bounds.
					KeyValuePair<int, ExchangeContentTableInfo> item = default(KeyValuePair<int, ExchangeContentTableInfo>);
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Entries are added through ICollection, which calls Dictionary.Add. A key
					// that repeats in the stream, or that already exists in a reused dictionary,
					// throws an ArgumentException instead of replacing the earlier entry.
					item = Read(item, reader);
					ProtoReader.EndSubItem(token, reader);
					((ICollection<KeyValuePair<int, ExchangeContentTableInfo>>)target).Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// The same pattern as the list in Read(ExchangeContentTableInfo, ProtoReader):
				// only a newly created dictionary needs to be stored on obj.
				dictionary = ((dictionary != infos) ? infos : null);
				if (dictionary != null)
				{
					obj.Infos = dictionary;
				}
			}
			else
			{
				if (obj == null)
				{
					ExchangeContentTableInfoList exchangeContentTableInfoList2 = new ExchangeContentTableInfoList();
					ProtoReader.NoteObject(exchangeContentTableInfoList2, reader);
					obj = exchangeContentTableInfoList2;
				}
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			ExchangeContentTableInfoList exchangeContentTableInfoList3 = new ExchangeContentTableInfoList();
			ProtoReader.NoteObject(exchangeContentTableInfoList3, reader);
			obj = exchangeContentTableInfoList3;
		}
		return obj;
	}

	/// <summary>
	/// Writes id as field 1 and modeId as field 2, both as varints and each only when it is
	/// nonzero. An instance with both values at zero produces an empty message.
	/// </summary>
	private static void Write(FaceTypeData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(FaceTypeData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FaceTypeData), obj.GetType());
		}
		int id = obj.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		int modeId = obj.modeId;
		if (modeId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(modeId, writer);
		}
	}

	/// <summary>
	/// Builds or fills a FaceTypeData from fields 1 and 2. Every other field is skipped, and an
	/// instance is always returned.
	/// </summary>
	private static FaceTypeData Read(FaceTypeData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					FaceTypeData faceTypeData = new FaceTypeData();
					ProtoReader.NoteObject(faceTypeData, reader);
					obj = faceTypeData;
				}
				int value = reader.ReadInt32();
				obj.id = value;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (obj == null)
				{
					FaceTypeData faceTypeData2 = new FaceTypeData();
					ProtoReader.NoteObject(faceTypeData2, reader);
					obj = faceTypeData2;
				}
				int value = reader.ReadInt32();
				obj.modeId = value;
				continue;
			}
			// Reaching this point means the field number matched neither branch above. The
			// instance is still created first, so a message made only of unknown fields returns a
			// registered object.
			if (obj == null)
			{
				FaceTypeData faceTypeData3 = new FaceTypeData();
				ProtoReader.NoteObject(faceTypeData3, reader);
				obj = faceTypeData3;
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			FaceTypeData faceTypeData4 = new FaceTypeData();
			ProtoReader.NoteObject(faceTypeData4, reader);
			obj = faceTypeData4;
		}
		return obj;
	}

	/// <summary>
	/// Writes Id, FaceVariation and HairVariation as varint fields 1, 2 and 3, skipping any that
	/// are zero.
	/// </summary>
	private static void Write(FaceVariationData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(FaceVariationData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FaceVariationData), obj.GetType());
		}
		int id = obj.Id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		int faceVariation = obj.FaceVariation;
		if (faceVariation != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(faceVariation, writer);
		}
		int hairVariation = obj.HairVariation;
		if (hairVariation != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(hairVariation, writer);
		}
	}

	/// <summary>
	/// Reads fields 1 to 3 into an existing or new FaceVariationData and skips the rest. A value
	/// that repeats in the stream overwrites the earlier one.
	/// </summary>
	private static FaceVariationData Read(FaceVariationData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					FaceVariationData faceVariationData = new FaceVariationData();
					ProtoReader.NoteObject(faceVariationData, reader);
					obj = faceVariationData;
				}
				int value = reader.ReadInt32();
				obj.Id = value;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (obj == null)
				{
					FaceVariationData faceVariationData2 = new FaceVariationData();
					ProtoReader.NoteObject(faceVariationData2, reader);
					obj = faceVariationData2;
				}
				int value = reader.ReadInt32();
				obj.FaceVariation = value;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (obj == null)
				{
					FaceVariationData faceVariationData3 = new FaceVariationData();
					ProtoReader.NoteObject(faceVariationData3, reader);
					obj = faceVariationData3;
				}
				int value = reader.ReadInt32();
				obj.HairVariation = value;
				continue;
			}
			if (obj == null)
			{
				FaceVariationData faceVariationData4 = new FaceVariationData();
				ProtoReader.NoteObject(faceVariationData4, reader);
				obj = faceVariationData4;
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			FaceVariationData faceVariationData5 = new FaceVariationData();
			ProtoReader.NoteObject(faceVariationData5, reader);
			obj = faceVariationData5;
		}
		return obj;
	}

	/// <summary>
	/// Writes rank, requiredExp, totalExp, name and maxPopulation as fields 1 to 5. The four
	/// integers are written only when nonzero, and name only when it is not null.
	/// </summary>
	private static void Write(GuildRankInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GuildRankInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GuildRankInfo), obj.GetType());
		}
		int rank = obj.rank;
		if (rank != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rank, writer);
		}
		int requiredExp = obj.requiredExp;
		if (requiredExp != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(requiredExp, writer);
		}
		int totalExp = obj.totalExp;
		if (totalExp != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(totalExp, writer);
		}
		string name = obj.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		int maxPopulation = obj.maxPopulation;
		if (maxPopulation != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxPopulation, writer);
		}
	}

	/// <summary>
	/// Reads fields 1 to 5. A null name from the reader keeps the current value, and numeric fields
	/// missing from the stream stay unchanged.
	/// </summary>
	private static GuildRankInfo Read(GuildRankInfo obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					GuildRankInfo guildRankInfo = new GuildRankInfo();
					ProtoReader.NoteObject(guildRankInfo, reader);
					obj = guildRankInfo;
				}
				int value = reader.ReadInt32();
				obj.rank = value;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (obj == null)
				{
					GuildRankInfo guildRankInfo2 = new GuildRankInfo();
					ProtoReader.NoteObject(guildRankInfo2, reader);
					obj = guildRankInfo2;
				}
				int value = reader.ReadInt32();
				obj.requiredExp = value;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (obj == null)
				{
					GuildRankInfo guildRankInfo3 = new GuildRankInfo();
					ProtoReader.NoteObject(guildRankInfo3, reader);
					obj = guildRankInfo3;
				}
				int value = reader.ReadInt32();
				obj.totalExp = value;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (obj == null)
				{
					GuildRankInfo guildRankInfo4 = new GuildRankInfo();
					ProtoReader.NoteObject(guildRankInfo4, reader);
					obj = guildRankInfo4;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.name = text;
				}
				continue;
			}
			if (fieldNumber == 5)
			{
				if (obj == null)
				{
					GuildRankInfo guildRankInfo5 = new GuildRankInfo();
					ProtoReader.NoteObject(guildRankInfo5, reader);
					obj = guildRankInfo5;
				}
				int value = reader.ReadInt32();
				obj.maxPopulation = value;
				continue;
			}
			if (obj == null)
			{
				GuildRankInfo guildRankInfo6 = new GuildRankInfo();
				ProtoReader.NoteObject(guildRankInfo6, reader);
				obj = guildRankInfo6;
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			GuildRankInfo guildRankInfo7 = new GuildRankInfo();
			ProtoReader.NoteObject(guildRankInfo7, reader);
			obj = guildRankInfo7;
		}
		return obj;
	}

	/// <summary>
	/// All the numeric members here are uint and are written with WriteUInt32, so Read must use
	/// ReadUInt32 for fields 1, 2, 4 and 5. The two strings and the icon use length-delimited
	/// encoding.
	/// </summary>
	private static void Write(GuildStackedItemData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GuildStackedItemData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GuildStackedItemData), obj.GetType());
		}
		uint id = obj.Id;
		// As with the signed fields elsewhere, zero is omitted. Since these values are unsigned, a
		// large value such as 4000000000 still fits in a five-byte varint.
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(id, writer);
		}
		uint iconId = obj.IconId;
		if (iconId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(iconId, writer);
		}
		string itemName = obj.ItemName;
		if (itemName != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(itemName, writer);
		}
		uint maxCount = obj.MaxCount;
		if (maxCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(maxCount, writer);
		}
		uint modelId = obj.ModelId;
		if (modelId != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(modelId, writer);
		}
		string trophyParentName = obj.TrophyParentName;
		if (trophyParentName != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(trophyParentName, writer);
		}
		// Field 7 uses the same reference-tracked icon encoding, key and options as
		// ExchangeContentTableInfo field 10. An icon instance shared by both record types can
		// therefore be written as a reference within a single write.
		ItemIconData icon = obj.Icon;
		if (icon != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			BclHelpers.WriteNetObject(icon, writer, 28, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
		}
	}

	/// <summary>
	/// Reads fields 1 to 7 into an existing or new GuildStackedItemData. A null string or a null
	/// icon result leaves the existing member in place, and unknown fields are skipped.
	/// </summary>
	private static GuildStackedItemData Read(GuildStackedItemData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					GuildStackedItemData guildStackedItemData = new GuildStackedItemData();
					ProtoReader.NoteObject(guildStackedItemData, reader);
					obj = guildStackedItemData;
				}
				uint value = reader.ReadUInt32();
				obj.Id = value;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (obj == null)
				{
					GuildStackedItemData guildStackedItemData2 = new GuildStackedItemData();
					ProtoReader.NoteObject(guildStackedItemData2, reader);
					obj = guildStackedItemData2;
				}
				uint value = reader.ReadUInt32();
				obj.IconId = value;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (obj == null)
				{
					GuildStackedItemData guildStackedItemData3 = new GuildStackedItemData();
					ProtoReader.NoteObject(guildStackedItemData3, reader);
					obj = guildStackedItemData3;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.ItemName = text;
				}
				continue;
			}
			if (fieldNumber == 4)
			{
				if (obj == null)
				{
					GuildStackedItemData guildStackedItemData4 = new GuildStackedItemData();
					ProtoReader.NoteObject(guildStackedItemData4, reader);
					obj = guildStackedItemData4;
				}
				uint value = reader.ReadUInt32();
				obj.MaxCount = value;
				continue;
			}
			if (fieldNumber == 5)
			{
				if (obj == null)
				{
					GuildStackedItemData guildStackedItemData5 = new GuildStackedItemData();
					ProtoReader.NoteObject(guildStackedItemData5, reader);
					obj = guildStackedItemData5;
				}
				uint value = reader.ReadUInt32();
				obj.ModelId = value;
				continue;
			}
			if (fieldNumber == 6)
			{
				if (obj == null)
				{
					GuildStackedItemData guildStackedItemData6 = new GuildStackedItemData();
					ProtoReader.NoteObject(guildStackedItemData6, reader);
					obj = guildStackedItemData6;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.TrophyParentName = text;
				}
				continue;
			}
			if (fieldNumber == 7)
			{
				if (obj == null)
				{
					GuildStackedItemData guildStackedItemData7 = new GuildStackedItemData();
					ProtoReader.NoteObject(guildStackedItemData7, reader);
					obj = guildStackedItemData7;
				}
				// The existing Icon is passed so that a reference to an ItemIconData already read
				// resolves to that same instance.
				ItemIconData itemIconData = (ItemIconData)BclHelpers.ReadNetObject(obj.Icon, reader, 28, typeof(ItemIconData), BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
				if (itemIconData != null)
				{
					obj.Icon = itemIconData;
				}
				continue;
			}
			if (obj == null)
			{
				GuildStackedItemData guildStackedItemData8 = new GuildStackedItemData();
				ProtoReader.NoteObject(guildStackedItemData8, reader);
				obj = guildStackedItemData8;
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			GuildStackedItemData guildStackedItemData9 = new GuildStackedItemData();
			ProtoReader.NoteObject(guildStackedItemData9, reader);
			obj = guildStackedItemData9;
		}
		return obj;
	}

	/// <summary>
	/// Writes id as a varint and the color channels A, R, G and B as Fixed32 floats in fields 2 to
	/// 5. The alpha channel takes field 2, ahead of the red, green and blue channels.
	/// </summary>
	private static void Write(HairColorData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(HairColorData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(HairColorData), obj.GetType());
		}
		int id = obj.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		float alpha = obj.A;
		// The comparison with 0f skips both 0 and -0, since they compare equal, while NaN is
		// unequal to zero and is written. For example, A = 1 with R = G = B = 0 writes only field
		// 2, plus field 1 if id is nonzero.
		if (alpha != 0f)
		{
			// Fixed32 stores each float as exactly four bytes, and the reader must use ReadSingle
			// for the same field.
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(alpha, writer);
		}
		float r = obj.R;
		if (r != 0f)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(r, writer);
		}
		float g = obj.G;
		if (g != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(g, writer);
		}
		float blue = obj.B;
		if (blue != 0f)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(blue, writer);
		}
	}

	/// <summary>
	/// Reads id and the four float channels. A channel that was zero when written is missing from
	/// the stream and keeps whatever value the receiving instance already held.
	/// </summary>
	private static HairColorData Read(HairColorData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					HairColorData hairColorData = new HairColorData();
					ProtoReader.NoteObject(hairColorData, reader);
					obj = hairColorData;
				}
				int value = reader.ReadInt32();
				obj.id = value;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (obj == null)
				{
					HairColorData hairColorData2 = new HairColorData();
					ProtoReader.NoteObject(hairColorData2, reader);
					obj = hairColorData2;
				}
				// Field 2 goes to A, matching the writer's field order. Swapping the numbers on
				// only one side would move the alpha value into the wrong channel.
				float value = reader.ReadSingle();
				obj.A = value;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (obj == null)
				{
					HairColorData hairColorData3 = new HairColorData();
					ProtoReader.NoteObject(hairColorData3, reader);
					obj = hairColorData3;
				}
				float value = reader.ReadSingle();
				obj.R = value;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (obj == null)
				{
					HairColorData hairColorData4 = new HairColorData();
					ProtoReader.NoteObject(hairColorData4, reader);
					obj = hairColorData4;
				}
				float value = reader.ReadSingle();
				obj.G = value;
				continue;
			}
			if (fieldNumber == 5)
			{
				if (obj == null)
				{
					HairColorData hairColorData5 = new HairColorData();
					ProtoReader.NoteObject(hairColorData5, reader);
					obj = hairColorData5;
				}
				float value = reader.ReadSingle();
				obj.B = value;
				continue;
			}
			if (obj == null)
			{
				HairColorData hairColorData6 = new HairColorData();
				ProtoReader.NoteObject(hairColorData6, reader);
				obj = hairColorData6;
			}
			// Fields beyond 5 are skipped whatever their wire type, so the read stays aligned on
			// the next header.
			reader.SkipField();
		}
		if (obj == null)
		{
			HairColorData hairColorData7 = new HairColorData();
			ProtoReader.NoteObject(hairColorData7, reader);
			obj = hairColorData7;
		}
		return obj;
	}
}
