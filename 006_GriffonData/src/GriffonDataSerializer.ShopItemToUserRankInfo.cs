/*
 * Converts shop entries and user rank records to and from the protocol buffer wire format through
 * protobuf-net's ProtoReader and ProtoWriter. Each Write method emits a field only when its value
 * is non-zero, non-null or true. Each Read method loops over field headers until the reader
 * reports no more, creating the instance lazily and skipping unknown field numbers. ShopItemInfo
 * nests its items list and its Icon inside itself: items are read through the ShopItem Read method
 * below and written through the ShopItem Write overload, each bracketed by sub-item tokens, while
 * Icon goes through BclHelpers net-object handling.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Solleren.Griffon.Network;

public sealed partial class GriffonDataSerializer : TypeModel
{
	/// <summary>
	/// Reads field headers until ReadFieldHeader returns zero, which marks the end of the current
	/// message, and stores fields 1 to 3 as 32-bit integers on the instance passed in, or on a new
	/// one if that is null.
	/// </summary>
	private static global::GriffonData.ShopItem Read(global::GriffonData.ShopItem instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
					{
						// The instance is created only when the first field arrives; NoteObject
						// registers it with the reader so reference-tracked reads in the same
						// stream can find it.
						if (instance == null) { instance = new global::GriffonData.ShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.itemCode = fieldValue;
					}
					break;
				case 2:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.itemType = fieldValue;
					}
					break;
				case 3:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.count = fieldValue;
					}
					break;

				// Unknown field numbers are skipped rather than rejected, so data carrying extra
				// fields still reads.
				default:
					if(instance == null) { instance = new global::GriffonData.ShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					source.SkipField();
					break;
			}
		}
		// For an empty message the loop never runs, so a default ShopItem is created here and the
		// caller never receives null.
		if(instance == null) { instance = new global::GriffonData.ShopItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Writes fields 1 to 11 in ascending order; zero numbers, null references and a false flag are
	/// left out, and Read then leaves those members at whatever the constructor set.
	/// </summary>
	private static void Write(global::GriffonData.ShopItemInfo instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact ShopItemInfo type is accepted; a subclass instance throws instead of
		// having its extra members silently dropped.
		if(instance.GetType() != typeof(global::GriffonData.ShopItemInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ShopItemInfo), instance.GetType());
		int num = instance.id;
		// With id equal to 0 nothing is written, so after a round trip id is the constructor's
		// value, not necessarily 0.
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.iconId;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		// A null category omits field 3 entirely; otherwise the enum is mapped to fixed wire
		// numbers 1 to 4, independent of the enum's own numeric values, and any other value
		// throws.
		Nullable<global::Solleren.Griffon.Network.SHOP_CATEGORY> nullable = instance.category;
		if(nullable != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			global::Solleren.Griffon.Network.SHOP_CATEGORY category = (global::Solleren.Griffon.Network.SHOP_CATEGORY)nullable;
			switch(category)
			{
				case global::Solleren.Griffon.Network.SHOP_CATEGORY.QUEST:
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				case global::Solleren.Griffon.Network.SHOP_CATEGORY.PVP:
					ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
					break;
				case global::Solleren.Griffon.Network.SHOP_CATEGORY.SKILL:
					ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
					break;
				case global::Solleren.Griffon.Network.SHOP_CATEGORY.SPECIAL_PRICE:
					ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
					break;

				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, category);
					break;
			}
		}
		{
			// A null string is omitted, while an empty string is not null and is still written as
			// a zero-length field.
			string strVar = instance.name;
			if(strVar != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(strVar, dest);
			}
			strVar = instance.description;
			if(strVar != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(strVar, dest);
			}
		}
		num = instance.cp;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.griffonCoin;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.gold;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		// Each element becomes its own field-9 record rather than a packed array; StartSubItem and
		// EndSubItem bracket the nested message so its length prefix is written. A null list and
		// an empty list both produce no output.
		List<global::GriffonData.ShopItem> list = instance.items;
		if(list != null) { foreach (global::GriffonData.ShopItem listItem in list) { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(listItem, dest);
			Write(listItem, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest); } }
		// Only true is written, since false is what Read leaves when field 10 is absent.
		bool boolean = instance.immediateUse;
		if(boolean)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(boolean, dest);
		}
		global::GriffonData.ItemIconData itemIconData = instance.Icon;
		if(itemIconData != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
			// AsReference lets the writer keep the identity of the ItemIconData object across the
			// stream, and UseConstructor matches the options passed to ReadNetObject in Read,
			// which the two sides need to agree on.
			BclHelpers.WriteNetObject(itemIconData, dest, 28, ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
		}
	}
	/// <summary>
	/// Mirrors the ShopItemInfo Write above: each field number from 1 to 11 is decoded into the
	/// matching member, and list and icon fields are merged into any values the instance already
	/// holds.
	/// </summary>
	private static global::GriffonData.ShopItemInfo Read(global::GriffonData.ShopItemInfo instance, ProtoBuf.ProtoReader source)
	{
		// Holds the decoded category between the enum switch and the assignment to
		// instance.category.
		Nullable<global::Solleren.Griffon.Network.SHOP_CATEGORY> tmpCategory = default(Nullable<global::Solleren.Griffon.Network.SHOP_CATEGORY>);
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.id = fieldValue;
					}
					break;
				case 2:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.iconId = fieldValue;
					}
					break;
				case 3:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						// Wire values map back as 1 to QUEST, 2 to PVP, 3 to SKILL and 4 to
						// SPECIAL_PRICE; for example, a wire value of 2 sets PVP, while a value of
						// 5 throws.
						switch (fieldValue)
						{
							case 1:
								tmpCategory = global::Solleren.Griffon.Network.SHOP_CATEGORY.QUEST;
								break;
							case 2:
								tmpCategory = global::Solleren.Griffon.Network.SHOP_CATEGORY.PVP;
								break;
							case 3:
								tmpCategory = global::Solleren.Griffon.Network.SHOP_CATEGORY.SKILL;
								break;
							case 4:
								tmpCategory = global::Solleren.Griffon.Network.SHOP_CATEGORY.SPECIAL_PRICE;
								break;
							default:
								source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SHOP_CATEGORY), fieldValue);
								break;
						}
						instance.category = tmpCategory;
					}
					break;
				case 4:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						string fieldValue = source.ReadString();
						// Leaves name untouched if the reader yields null.
						if (fieldValue != null)
							instance.name = fieldValue;
					}
					break;
				case 5:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						string fieldValue = source.ReadString();
						if (fieldValue != null)
							instance.description = fieldValue;
					}
					break;
				case 6:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.cp = fieldValue;
					}
					break;
				case 7:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.griffonCoin = fieldValue;
					}
					break;
				case 8:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.gold = fieldValue;
					}
					break;
				case 9:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// New elements are appended to the list the instance already has; a list
						// is created only when items is null.
						List<global::GriffonData.ShopItem> newList = instance.items;
						List<global::GriffonData.ShopItem> oldList = newList;
						if (newList == null) newList = new List<global::GriffonData.ShopItem>();
						// Captures the current field number, 9, so the loop below continues only
						// while the next header repeats it.
						fieldNumber = source.FieldNumber;
						do  {
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// Each element starts from a null instance, so the ShopItem reader
							// builds a fresh object per record.
							global::GriffonData.ShopItem listItem = Read((global::GriffonData.ShopItem)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							newList.Add(listItem); }
						while ((source.TryReadFieldHeader(fieldNumber)));
						// If the instance already had a list it was filled in place and needs no
						// reassignment; otherwise the new list is stored. For example, items null
						// plus two records gives a new two-element list assigned to items.
						oldList = (oldList == newList ? null : newList);
						if (oldList != null)
							instance.items = oldList;
					}
					break;
				case 10:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						bool fieldValue = source.ReadBoolean();
						instance.immediateUse = fieldValue;
					}
					break;
				case 11:
					{
						if (instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// The current Icon is passed in so an existing object can be reused; a
						// null result leaves Icon as it was.
						global::GriffonData.ItemIconData fieldValue = (global::GriffonData.ItemIconData)BclHelpers.ReadNetObject(instance.Icon, source, 28, typeof(global::GriffonData.ItemIconData), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
						if (fieldValue != null)
							instance.Icon = fieldValue;
					}
					break;

				default:
					if(instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					source.SkipField();
					break;
			}
		}
		// Ensures a non-null result for an empty message, the same as in the ShopItem reader.
		if(instance == null) { instance = new global::GriffonData.ShopItemInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Writes rank, the two experience values, name and the three bounty values as fields 1 to 7,
	/// skipping zeros and a null name, after the same exact-type check as the ShopItemInfo writer.
	/// </summary>
	private static void Write(global::GriffonData.UserRankInfo instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(global::GriffonData.UserRankInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.UserRankInfo), instance.GetType());
		int num = instance.rank;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.requiredExp;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.totalExp;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		{
			string strVar = instance.name;
			if(strVar != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(strVar, dest);
			}
		}
		num = instance.bountyGold;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.bountyCrystal;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.bountyItem;
		if(num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
	}
	/// <summary>
	/// Decodes fields 1 to 7 into the matching UserRankInfo members; a field that is absent keeps
	/// its current value.
	/// </summary>
	private static global::GriffonData.UserRankInfo Read(global::GriffonData.UserRankInfo instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1:
					{
						if (instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.rank = fieldValue;
					}
					break;
				case 2:
					{
						if (instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.requiredExp = fieldValue;
					}
					break;
				case 3:
					{
						if (instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.totalExp = fieldValue;
					}
					break;
				case 4:
					{
						if (instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						string fieldValue = source.ReadString();
						if (fieldValue != null)
							instance.name = fieldValue;
					}
					break;
				case 5:
					{
						if (instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.bountyGold = fieldValue;
					}
					break;
				case 6:
					{
						if (instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.bountyCrystal = fieldValue;
					}
					break;
				case 7:
					{
						if (instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						int fieldValue = source.ReadInt32();
						instance.bountyItem = fieldValue;
					}
					break;

				default:
					// Skips unknown field numbers as the other readers do, so extra fields do not
					// stop decoding.
					if(instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					source.SkipField();
					break;
			}
		}
		if(instance == null) { instance = new global::GriffonData.UserRankInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}

}
