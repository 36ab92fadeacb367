/*
 * Reads and writes several protobuf messages for a protobuf-net TypeModel, with one Write and one
 * Read overload per type. Each message Read loops over field headers until ReadFieldHeader returns
 * zero or less. It creates the target object on the first field it meets, registers it with
 * NoteObject, skips unknown fields and checks enum numbers before casting them. Write methods emit
 * each integer field only when it is non-zero and wrap child messages between StartSubItem and
 * EndSubItem. An area-info message holds a repeated list of reward-table entries, and each entry
 * nests an areaId sub-message and an item-type enum, so the overloads call one another through
 * these nested fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE0079, IDE1006
using GriffonData;

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills obj, or a newly created instance, from the reader; when no field arrives and obj is
    /// null, a fresh empty instance is returned.
    /// </summary>
    private static PassiveSkillParam Read(PassiveSkillParam obj, ProtoBuf.ProtoReader reader)
    {
        // Local factory, so the object is created only when a field or the end of the message
        // needs it, and NoteObject records it with the reader as soon as it exists.
        PassiveSkillParam Create()
        {
            var created = new PassiveSkillParam();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            return created;
        }

        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: obj ??= Create(); obj.level = reader.ReadInt32(); break;
                // A null string leaves the current name as it is rather than clearing it;
                // description and iconName follow the same rule.
                case 2: obj ??= Create(); var nameValue = reader.ReadString(); if (nameValue != null) obj.name = nameValue; break;
                case 3: obj ??= Create(); var descriptionValue = reader.ReadString(); if (descriptionValue != null) obj.description = descriptionValue; break;
                case 4:
                    obj ??= Create();
                    int prefixGroupValue = reader.ReadInt32();
                    // Accepts 0 through 31 plus the single extra value 99; for example 32 or -1
                    // throws, while 99 is stored.
                    if ((prefixGroupValue < 0 || prefixGroupValue > 31) && prefixGroupValue != 99) reader.ThrowEnumException(typeof(Solleren.Griffon.Network.PREFIX_GROUP), prefixGroupValue);
                    obj.prefixGroup = (Solleren.Griffon.Network.PREFIX_GROUP)prefixGroupValue;
                    break;
                case 5: obj ??= Create(); obj.argument = reader.ReadInt32(); break;
                case 6: obj ??= Create(); obj.effectValue = reader.ReadSingle(); break;
                case 7: obj ??= Create(); var iconNameValue = reader.ReadString(); if (iconNameValue != null) obj.iconName = iconNameValue; break;
                case 8:
                    obj ??= Create();
                    int jobValue = reader.ReadInt32();
                    // Accepts values from 100 to 399 whose last two digits are 0 to 3, which gives
                    // 100-103, 200-203 and 300-303; for example 204 fails the remainder test and
                    // 400 fails the range test, so both throw.
                    bool isKnownJob = jobValue >= 100 && jobValue < 400 && jobValue % 100 <= 3;
                    if (!isKnownJob) reader.ThrowEnumException(typeof(Solleren.Griffon.Network.JOB), jobValue);
                    obj.job = (Solleren.Griffon.Network.JOB)jobValue;
                    break;
                case 9: obj ??= Create(); obj.isSecret = reader.ReadBoolean(); break;
                // Unknown field numbers are skipped, but they still create the object, so the
                // result is non-null.
                default: obj ??= Create(); reader.SkipField(); break;
            }
        return obj ?? Create();
    }

    private static void Write(SharedMonsterDamageRewardTableAreaInfo obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted; a derived type goes to ThrowUnexpectedSubtype.
        if (!(obj is SharedMonsterDamageRewardTableAreaInfo t) || t.GetType() != typeof(SharedMonsterDamageRewardTableAreaInfo)) ThrowUnexpectedSubtype(typeof(SharedMonsterDamageRewardTableAreaInfo), obj.GetType());
        var data = obj.Data;
        // A null Data list writes nothing, so a reader sees no field 1 and leaves its Data as it
        // was.
        if (data != null)
        {
            var list = data;
            var enumerator = list.GetEnumerator();
            // Disposes the enumerator only when it implements IDisposable.
            using (enumerator as global::System.IDisposable)
                while (enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    // Each entry becomes its own length-delimited field 1 record, which is the
                    // form the reader's do-while loop gathers back into a list.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
    }

    private static SharedMonsterDamageRewardTableAreaInfo Read(SharedMonsterDamageRewardTableAreaInfo obj, ProtoBuf.ProtoReader reader)
    {
        SharedMonsterDamageRewardTableAreaInfo Create()
        {
            var created = new SharedMonsterDamageRewardTableAreaInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            return created;
        }

        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    obj ??= Create();
                    var list = obj.Data;
                    // Keeps the starting reference, so that afterwards the code can tell whether a
                    // new list was made.
                    var original = list;
                    if (list == null) list = new System.Collections.Generic.List<SharedMonsterDamageRewardTableInfo>();
                    var fieldNumber = reader.FieldNumber;
                    // Reads consecutive field 1 records in one pass; TryReadFieldHeader consumes
                    // the next header only when it carries the same field number, so any other
                    // field ends the loop and is handled by the outer switch.
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing default makes every entry a new instance rather than a merge
                        // into an existing one.
                        var item = Read(default(SharedMonsterDamageRewardTableInfo), reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // An existing list was filled in place and needs no assignment; only a newly
                    // made list is stored back into Data.
                    original = ReferenceEquals(original, list) ? null : list;
                    if (original != null) obj.Data = original;
                    break;
                default: obj ??= Create(); reader.SkipField(); break;
            }
        return obj ?? Create();
    }

    private static void Write(SharedMonsterDamageRewardTableInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (!(obj is SharedMonsterDamageRewardTableInfo t) || t.GetType() != typeof(SharedMonsterDamageRewardTableInfo)) ThrowUnexpectedSubtype(typeof(SharedMonsterDamageRewardTableInfo), obj.GetType());
        var code = obj.code;
        // Zero is the default and is left off the wire, and the reader then simply does not assign
        // code; damage, itemCode and itemCount below follow the same rule.
        if (code != default)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(code, writer);
        }
        var areaId = obj.areaId;
        // Unlike the integer fields, areaId is written every time, even when it holds its default
        // value, as a length-delimited sub-message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        var areaToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
        Write(areaId, writer);
        ProtoBuf.ProtoWriter.EndSubItem(areaToken, writer);
        var damage = obj.damage;
        if (damage != default)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(damage, writer);
        }
        var itemCode = obj.itemCode;
        if (itemCode != default)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(itemCode, writer);
        }
        var itemCount = obj.itemCount;
        if (itemCount != default)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(itemCount, writer);
        }
        var itemType = obj.itemType;
        if (itemType != default)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            // Members map to wire numbers 1 through 6, the same range the reader accepts; any
            // other non-default value throws instead of being written.
            switch (itemType)
            {
                case Solleren.Griffon.Network.ITEM_TYPE.EQUIPMENT: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case Solleren.Griffon.Network.ITEM_TYPE.STACKED: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case Solleren.Griffon.Network.ITEM_TYPE.GOLD: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case Solleren.Griffon.Network.ITEM_TYPE.CP: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                case Solleren.Griffon.Network.ITEM_TYPE.FREE_CP: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                case Solleren.Griffon.Network.ITEM_TYPE.GUILD_STACKED: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, itemType); break;
            }
        }
    }

    private static SharedMonsterDamageRewardTableInfo Read(SharedMonsterDamageRewardTableInfo obj, ProtoBuf.ProtoReader reader)
    {
        SharedMonsterDamageRewardTableInfo Create()
        {
            var created = new SharedMonsterDamageRewardTableInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            return created;
        }

        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: obj ??= Create(); obj.code = reader.ReadInt32(); break;
                case 2:
                    obj ??= Create();
                    // The current areaId is passed in, so the sub-message is read into it rather
                    // than from scratch, and the result is then assigned back.
                    var currentAreaId = obj.areaId;
                    var areaToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var areaId = Read(currentAreaId, reader);
                    ProtoBuf.ProtoReader.EndSubItem(areaToken, reader);
                    obj.areaId = areaId;
                    break;
                case 3: obj ??= Create(); obj.damage = reader.ReadInt32(); break;
                case 4: obj ??= Create(); obj.itemCode = reader.ReadInt32(); break;
                case 5: obj ??= Create(); obj.itemCount = reader.ReadInt32(); break;
                case 6:
                    obj ??= Create();
                    int itemTypeValue = reader.ReadInt32();
                    // Rejects 0 and anything above 6, so an explicit zero on the wire throws even
                    // though the writer never emits zero for this field.
                    if (itemTypeValue < 1 || itemTypeValue > 6) reader.ThrowEnumException(typeof(Solleren.Griffon.Network.ITEM_TYPE), itemTypeValue);
                    obj.itemType = (Solleren.Griffon.Network.ITEM_TYPE)itemTypeValue;
                    break;
                default: obj ??= Create(); reader.SkipField(); break;
            }
        return obj ?? Create();
    }

    /// <summary>
    /// Writes the value as field 1 with a fixed wire number for each member, 0, 10-12, 20-21 or
    /// 30-31, and calls ThrowEnumException for any unlisted value.
    /// </summary>
    private static void Write(WEAPON_MOTION_TYPE obj, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case WEAPON_MOTION_TYPE.BASE: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case WEAPON_MOTION_TYPE.DH_BLADE: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
            case WEAPON_MOTION_TYPE.SH_SWORD: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
            case WEAPON_MOTION_TYPE.TS_HATCHET: ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
            case WEAPON_MOTION_TYPE.CANE: ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
            case WEAPON_MOTION_TYPE.BOOK: ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
            case WEAPON_MOTION_TYPE.KNUCKLE: ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
            case WEAPON_MOTION_TYPE.DAGGER: ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
        }
    }

    /// <summary>
    /// Reads a bare varint with no field-header loop and ignores obj; the number must equal the
    /// value of one of the eight listed members, otherwise ThrowEnumException is called.
    /// </summary>
    private static WEAPON_MOTION_TYPE Read(WEAPON_MOTION_TYPE obj, ProtoBuf.ProtoReader reader)
    {
        int value = reader.ReadInt32();
        switch (value)
        {
            case (int)WEAPON_MOTION_TYPE.BASE: return WEAPON_MOTION_TYPE.BASE;
            case (int)WEAPON_MOTION_TYPE.DH_BLADE: return WEAPON_MOTION_TYPE.DH_BLADE;
            case (int)WEAPON_MOTION_TYPE.SH_SWORD: return WEAPON_MOTION_TYPE.SH_SWORD;
            case (int)WEAPON_MOTION_TYPE.TS_HATCHET: return WEAPON_MOTION_TYPE.TS_HATCHET;
            case (int)WEAPON_MOTION_TYPE.CANE: return WEAPON_MOTION_TYPE.CANE;
            case (int)WEAPON_MOTION_TYPE.BOOK: return WEAPON_MOTION_TYPE.BOOK;
            case (int)WEAPON_MOTION_TYPE.KNUCKLE: return WEAPON_MOTION_TYPE.KNUCKLE;
            case (int)WEAPON_MOTION_TYPE.DAGGER: return WEAPON_MOTION_TYPE.DAGGER;
            default: reader.ThrowEnumException(typeof(WEAPON_MOTION_TYPE), value); return default;
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE0079, IDE1006
