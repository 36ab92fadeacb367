/*
 * Reads one protobuf-encoded MOB_DATA message field by field and fills the instance passed in, or
 * a new one when null is passed. Each field header read in the loop is dispatched on its field
 * number: scalars and strings are written straight onto the instance, enum numbers are checked
 * against a fixed set of accepted values, and repeated fields are added to whatever collection the
 * instance already holds. Nested messages (skill slots and dictionary entries) are read between
 * StartSubItem and EndSubItem by other Read overloads on this serializer, each given a fresh or
 * default target. The method always returns a non-null instance, even for a message with no
 * fields.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Fills mobData from the reader's current message, or creates it when null, and returns it; a
    /// caller that passes an existing instance gets scalars overwritten and repeated data added to
    /// what it already held. The reader must be positioned at the start of a MOB_DATA body, either
    /// a top-level stream or a sub-item opened by the caller, so that ReadFieldHeader returns 0
    /// exactly at its end.
    /// </summary>
    private static GriffonData.MOB_DATA Read(GriffonData.MOB_DATA mobData, ProtoBuf.ProtoReader reader)
    {
        // These enum locals live outside the loop and only feed the matching assignment in their
        // case, so the value written is always the one just read; they start at each enum's
        // default.
        Solleren.Griffon.Network.MOB_TYPE mobType = default;
        Solleren.Griffon.Network.ATTRIBUTE resistanceAttributeType = default;
        Solleren.Griffon.Network.SUPER_ARMOR_TYPE superArmorType = default;
        Solleren.Griffon.Network.ADVENT_TYPE adventType = default;
        Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY exAttackMobCategory = default;
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; each pass consumes one header and then exactly one field value, or a run of values
        // for repeated fields.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Scratch values shared by the cases below; each case assigns one before using it, so
            // nothing carries over between fields.
            uint uintValue;
            int intValue;
            float floatValue;
            bool boolValue;
            // Field numbers 17 to 20 have no case and fall to the default branch, where they are
            // skipped like any other unknown field.
            switch (fieldNumber)
            {
                // Field 1 holds the identifier as an unsigned varint; every case begins with the
                // same lazy creation, so the instance exists before the first field is written to
                // it.
                case 1:
                    // The new instance is registered with the reader through NoteObject as soon as
                    // it is created, before any field is assigned, in the same way in every case.
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // ReadUInt32 decodes a varint into a uint; a later field 1 in the same stream
                    // overwrites this value, so the last occurrence wins.
                    uintValue = reader.ReadUInt32();
                    mobData.id = uintValue;
                    break;
                case 2:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Strings are length-delimited; the result is assigned only when non-null, so
                    // a null read leaves any earlier name in place.
                    string name = reader.ReadString();
                    if (name != null)
                        mobData.name = name;
                    break;
                case 3:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    uintValue = reader.ReadUInt32();
                    mobData.iconID = uintValue;
                    break;
                case 4:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // The enum arrives as a signed varint and is mapped value by value instead of
                    // cast, so only numbers 0 to 12 are accepted.
                    intValue = reader.ReadInt32();
                    // For example, an incoming 3 selects TOWER and 12 selects ATTRIBUTE_CREEP; an
                    // incoming 13 reaches the default branch.
                    switch (intValue)
                    {
                        case 0:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.UNUSED;
                            break;
                        case 1:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.MOB;
                            break;
                        case 2:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.OBJECT;
                            break;
                        case 3:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.TOWER;
                            break;
                        case 4:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.CORE;
                            break;
                        case 5:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.PART;
                            break;
                        case 6:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.MELEE_CREEP;
                            break;
                        case 7:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.CASTER_CREEP;
                            break;
                        case 8:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.SUPER_CREEP;
                            break;
                        case 9:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.SKILL_OBJECT;
                            break;
                        case 10:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.UNBREAKABLE_OBJECT;
                            break;
                        case 11:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.CLUSTER_BOMB;
                            break;
                        case 12:
                            mobType = Solleren.Griffon.Network.MOB_TYPE.ATTRIBUTE_CREEP;
                            break;
                        default:
                            // ThrowEnumException throws, so an unknown number stops the whole read
                            // with an exception instead of storing an unmapped value.
                            reader.ThrowEnumException(typeof(Solleren.Griffon.Network.MOB_TYPE), intValue);
                            break;
                    }
                    // Reached only after one of the mapped cases, so mobType here always holds the
                    // value just read.
                    mobData.mobType = mobType;
                    break;
                case 5:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Fields 5 through 10 are plain unsigned varints copied straight onto the
                    // instance, each overwriting any earlier value.
                    uintValue = reader.ReadUInt32();
                    mobData.modelType = uintValue;
                    break;
                case 6:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    uintValue = reader.ReadUInt32();
                    mobData.modelCategory = uintValue;
                    break;
                case 7:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    uintValue = reader.ReadUInt32();
                    mobData.variation = uintValue;
                    break;
                case 8:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    uintValue = reader.ReadUInt32();
                    mobData.brokenModelType = uintValue;
                    break;
                case 9:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    uintValue = reader.ReadUInt32();
                    mobData.brokenModelCategory = uintValue;
                    break;
                case 10:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    uintValue = reader.ReadUInt32();
                    mobData.brokenModelVariation = uintValue;
                    break;
                case 11:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Same null-guarded string pattern as field 2; fields 11, 12, 46, 51 and 52
                    // all follow it.
                    string aiName = reader.ReadString();
                    if (aiName != null)
                        mobData.aiName = aiName;
                    break;
                case 12:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    string aiViewName = reader.ReadString();
                    if (aiViewName != null)
                        mobData.aiViewName = aiViewName;
                    break;
                case 13:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // The status array is replaced by a new, longer one rather than cleared, so
                    // values from an instance passed in, or from an earlier field 13 in the
                    // stream, are kept ahead of the new ones.
                    int[] existing = mobData.status;
                    List<int> list = new List<int>();
                    // A length-delimited wire type means the packed form: one length prefix
                    // followed by back-to-back varints.
                    if (reader.WireType == ProtoBuf.WireType.String)
                    {
                        // StartSubItem limits reading to the packed block, so HasSubValue turns
                        // false at its end and EndSubItem hands the outer message's bounds back.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The unpacked form repeats the field header before every value; the first
                        // header was already consumed by the main loop, so the first value is read
                        // straight away.
                        int repeatedField = reader.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it carries the
                        // same field number, so the first different field is left for the main
                        // loop.
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(repeatedField));
                    }
                    // A null existing array counts as length 0, so the copy of old values is
                    // skipped and merged holds only the new ones.
                    int existingLength = ((existing == null) ? 0 : existing.Length);
                    // Worked example: existing {4, 7} plus new values {9} gives a merged array of
                    // length 3 holding {4, 7, 9}; with no existing array and no packed values the
                    // result is an empty, non-null array.
                    int[] merged = new int[existingLength + list.Count];
                    if (existingLength != 0)
                        existing.CopyTo(merged, 0);
                    // The new values go in after the old ones, starting at index existingLength.
                    list.CopyTo(merged, existingLength);
                    mobData.status = merged;
                    break;
                }
                case 14:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Same append-into-a-new-array merge as field 13, but for floats.
                    float[] existing = mobData.build_up_status;
                    List<float> list = new List<float>();
                    if (reader.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Packed floats are fixed 4-byte values, so the sub-item is read with the
                        // Fixed32 wire type instead of Variant.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
                            list.Add(reader.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            // In the unpacked form each float follows its own header for field 14,
                            // and the loop ends at the first header with another number.
                            list.Add(reader.ReadSingle());
                        } while (reader.TryReadFieldHeader(repeatedField));
                    }
                    // Example: existing {0.5} with two packed values {1.0, 2.0} gives {0.5, 1.0,
                    // 2.0}.
                    int existingLength = ((existing == null) ? 0 : existing.Length);
                    float[] merged = new float[existingLength + list.Count];
                    if (existingLength != 0)
                        existing.CopyTo(merged, 0);
                    list.CopyTo(merged, existingLength);
                    mobData.build_up_status = merged;
                    break;
                }
                case 15:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // ATTRIBUTE accepts 0 to 7, including ATTRIBUTE_MAX at 7; any other number
                    // throws through the default branch.
                    intValue = reader.ReadInt32();
                    switch (intValue)
                    {
                        case 0:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.NORMAL;
                            break;
                        case 1:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.EARTH;
                            break;
                        case 2:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.WATER;
                            break;
                        case 3:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.FIRE;
                            break;
                        case 4:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.WIND;
                            break;
                        case 5:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.LIGHT;
                            break;
                        case 6:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.DARK;
                            break;
                        case 7:
                            resistanceAttributeType = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(Solleren.Griffon.Network.ATTRIBUTE), intValue);
                            break;
                    }
                    // Like mobType, this is written only after a successful mapping, since the
                    // default branch throws.
                    mobData.resistanceAttributeType = resistanceAttributeType;
                    break;
                case 16:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // The third array field merged by copying old values first and then appending
                    // the packed or repeated ints read now.
                    int[] existing = mobData.resistanceAttribute;
                    List<int> list = new List<int>();
                    if (reader.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Each repeated resistance value arrives under its own field 16 header and
                        // is gathered until another field number appears.
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(repeatedField));
                    }
                    // Existing values keep their positions, and the new ones follow starting at
                    // the old length.
                    int existingLength = ((existing == null) ? 0 : existing.Length);
                    int[] merged = new int[existingLength + list.Count];
                    if (existingLength != 0)
                        existing.CopyTo(merged, 0);
                    list.CopyTo(merged, existingLength);
                    mobData.resistanceAttribute = merged;
                    break;
                }
                case 21:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Fields 21 to 29 are single floats; ReadSingle reads a 4-byte value, and a
                    // repeated occurrence overwrites the previous one.
                    floatValue = reader.ReadSingle();
                    mobData.WalkSpeed = floatValue;
                    break;
                case 22:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.DashSpeed = floatValue;
                    break;
                case 23:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.TurnWaitTime = floatValue;
                    break;
                case 24:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.bodyRadius = floatValue;
                    break;
                case 25:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.shadowScale = floatValue;
                    break;
                case 26:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.height = floatValue;
                    break;
                case 27:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.uiHeight = floatValue;
                    break;
                case 28:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.modelScale = floatValue;
                    break;
                case 29:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.fxScale = floatValue;
                    break;
                case 30:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Fields 30, 31, 33 and 40 are read as signed 32-bit varints and stored as
                    // ints without any range check.
                    intValue = reader.ReadInt32();
                    mobData.ToleranceFaint = intValue;
                    break;
                case 31:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    intValue = reader.ReadInt32();
                    mobData.Weight = intValue;
                    break;
                case 32:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    intValue = reader.ReadInt32();
                    // SUPER_ARMOR_TYPE accepts only 0, 1 and 2; for example, 2 maps to ON, and 3
                    // throws.
                    switch (intValue)
                    {
                        case 0:
                            superArmorType = Solleren.Griffon.Network.SUPER_ARMOR_TYPE.OFF;
                            break;
                        case 1:
                            superArmorType = Solleren.Griffon.Network.SUPER_ARMOR_TYPE.FORCE;
                            break;
                        case 2:
                            superArmorType = Solleren.Griffon.Network.SUPER_ARMOR_TYPE.ON;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(Solleren.Griffon.Network.SUPER_ARMOR_TYPE), intValue);
                            break;
                    }
                    mobData.superArmorType = superArmorType;
                    break;
                case 33:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    intValue = reader.ReadInt32();
                    // Stored as a plain int, with no check that the number refers to anything.
                    mobData.SuperArmorFxID = intValue;
                    break;
                case 34:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // The existing skill list is reused and appended to when present; a new list
                    // is made only when the field was null.
                    List<GriffonData.MOB_DATA.SkillData> original = mobData.skilSlot;
                    List<GriffonData.MOB_DATA.SkillData> skills = original ?? new List<GriffonData.MOB_DATA.SkillData>();
                    // Embedded messages can't be packed, so there is no wire-type check here and
                    // every entry follows its own field 34 header.
                    int repeatedField = reader.FieldNumber;
                    do
                    {
                        // Each skill is a length-delimited sub-message; StartSubItem bounds the
                        // nested Read so its own header loop stops at the end of that skill.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the SkillData overload build a new instance for every
                        // entry, so entries never share or merge into one object.
                        GriffonData.MOB_DATA.SkillData skill = Read((GriffonData.MOB_DATA.SkillData)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        skills.Add(skill);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    // Assignment is needed only when a new list was created; a reused list already
                    // holds the added skills.
                    if (original != skills)
                        mobData.skilSlot = skills;
                    break;
                }
                case 35:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Fields 35 to 37 are single floats, overwritten by any later occurrence.
                    floatValue = reader.ReadSingle();
                    mobData.SensingAreaFront = floatValue;
                    break;
                case 36:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.SensingAreaBack = floatValue;
                    break;
                case 37:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.SensingAreaWidth = floatValue;
                    break;
                case 38:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    intValue = reader.ReadInt32();
                    // ADVENT_TYPE accepts only 0, which maps to FROM_UNDERGROUND; any other number
                    // throws.
                    switch (intValue)
                    {
                        case 0:
                            adventType = Solleren.Griffon.Network.ADVENT_TYPE.FROM_UNDERGROUND;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(Solleren.Griffon.Network.ADVENT_TYPE), intValue);
                            break;
                    }
                    mobData.adventType = adventType;
                    break;
                case 39:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // ReadBoolean decodes a varint as a bool; fields 39, 50 and 55 use it.
                    boolValue = reader.ReadBoolean();
                    mobData.isDeathActing = boolValue;
                    break;
                case 40:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    intValue = reader.ReadInt32();
                    mobData.createType = intValue;
                    break;
                case 41:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Fields 41 and 42 are unsigned varints copied straight onto the instance.
                    uintValue = reader.ReadUInt32();
                    mobData.servantDeathFxID = uintValue;
                    break;
                case 42:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    uintValue = reader.ReadUInt32();
                    mobData.deathEffectId = uintValue;
                    break;
                case 43:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Fields 43 to 45 are single floats, overwritten by any later occurrence.
                    floatValue = reader.ReadSingle();
                    mobData.physicalDamageReduce = floatValue;
                    break;
                case 44:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.magicalDamageReduce = floatValue;
                    break;
                case 45:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    floatValue = reader.ReadSingle();
                    mobData.turnAroundTime = floatValue;
                    break;
                case 46:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    string mapIcon = reader.ReadString();
                    if (mapIcon != null)
                        mobData.mapIcon = mapIcon;
                    break;
                case 47:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    intValue = reader.ReadInt32();
                    // EX_ATTACK_MOB_CATEGORY accepts two separate ranges, 0 to 6 and 101 to 120;
                    // for example, 105 maps to CATEGORY_5, while 50 or 121 falls to the default
                    // branch and throws.
                    switch (intValue)
                    {
                        case 0:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.UNUSED;
                            break;
                        case 1:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.RARE;
                            break;
                        case 2:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.FIRE_DRAGON;
                            break;
                        case 3:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.EARTH_TROLL;
                            break;
                        case 4:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.ANNIV_1_ST;
                            break;
                        case 5:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.WATER_KRAKEN;
                            break;
                        case 6:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.XMAS_2014;
                            break;
                        case 101:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_1;
                            break;
                        case 102:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_2;
                            break;
                        case 103:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_3;
                            break;
                        case 104:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_4;
                            break;
                        case 105:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_5;
                            break;
                        case 106:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_6;
                            break;
                        case 107:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_7;
                            break;
                        case 108:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_8;
                            break;
                        case 109:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_9;
                            break;
                        case 110:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_10;
                            break;
                        case 111:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_11;
                            break;
                        case 112:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_12;
                            break;
                        case 113:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_13;
                            break;
                        case 114:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_14;
                            break;
                        case 115:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_15;
                            break;
                        case 116:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_16;
                            break;
                        case 117:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_17;
                            break;
                        case 118:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_18;
                            break;
                        case 119:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_19;
                            break;
                        case 120:
                            exAttackMobCategory = Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY.CATEGORY_20;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY), intValue);
                            break;
                    }
                    mobData.exAttackMobCategory = exAttackMobCategory;
                    break;
                case 48:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Map entries are added into the existing dictionary when there is one, so
                    // keys already present stay unless the stream repeats them.
                    Dictionary<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint> original = mobData.conditionResistParams;
                    Dictionary<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint> dictionary = original ?? new Dictionary<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>();
                    // Each map entry arrives as its own length-delimited field 48 record, gathered
                    // until a header with another number appears.
                    int repeatedField = reader.FieldNumber;
                    do
                    {
                        // The default pair is the starting value handed to the key/value Read
                        // overload, which reads the key and value from the entry's sub-message.
                        KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint> entry = default(KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint> pair = Read(entry, reader);
                        // EndSubItem must follow the nested Read so the reader leaves the entry's
                        // bounds before the next header is checked.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>>)dictionary).Add(pair);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    // As with the skill list, the field is assigned only when a new dictionary had
                    // to be created.
                    if (original != dictionary)
                        mobData.conditionResistParams = dictionary;
                    break;
                }
                case 49:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Unlike the int and float arrays, parts is a List that is appended to in
                    // place, so no copy is made.
                    List<uint> original = mobData.parts;
                    List<uint> parts = original ?? new List<uint>();
                    // Same choice between the packed and repeated forms as the array fields, with
                    // values decoded as unsigned varints.
                    if (reader.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            parts.Add(reader.ReadUInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // In the repeated form, each part number follows its own field 49 header.
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            parts.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(repeatedField));
                    }
                    // Writes the list back only when it was newly created because the field had
                    // been null.
                    if (original != parts)
                        mobData.parts = parts;
                    break;
                }
                case 50:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    boolValue = reader.ReadBoolean();
                    mobData.wall_through = boolValue;
                    break;
                case 51:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    string aiParamName = reader.ReadString();
                    if (aiParamName != null)
                        mobData.aiParamName = aiParamName;
                    break;
                case 52:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    string aiViewParamName = reader.ReadString();
                    if (aiViewParamName != null)
                        mobData.aiViewParamName = aiViewParamName;
                    break;
                case 53:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // AI parameters keyed by string; entries are read through the
                    // string/MobDataAIParam pair overload and added to the existing dictionary or
                    // a new one.
                    Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam> original = mobData.AIParams;
                    Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam> dictionary = original ?? new Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam>();
                    int repeatedField = reader.FieldNumber;
                    do
                    {
                        KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam> entry = default(KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam> pair = Read(entry, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>>)dictionary).Add(pair);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    if (original != dictionary)
                        mobData.AIParams = dictionary;
                    break;
                }
                case 54:
                {
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Field 54 is read exactly like field 53 but fills the separate AIViewParams
                    // dictionary, so the two maps can hold the same keys without conflict.
                    Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam> original = mobData.AIViewParams;
                    Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam> dictionary = original ?? new Dictionary<string, GriffonData.MOB_DATA.MobDataAIParam>();
                    int repeatedField = reader.FieldNumber;
                    do
                    {
                        KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam> entry = default(KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam> pair = Read(entry, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<string, GriffonData.MOB_DATA.MobDataAIParam>>)dictionary).Add(pair);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    // Assigned only when the dictionary was newly created.
                    if (original != dictionary)
                        mobData.AIViewParams = dictionary;
                    break;
                }
                case 55:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // Last known field; any higher number falls to the default branch.
                    boolValue = reader.ReadBoolean();
                    mobData.owner_scapegoat = boolValue;
                    break;
                // Unknown field numbers, including 17 to 20 and anything above 55, still create
                // the instance before being skipped.
                default:
                    if (mobData == null)
                        ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
                    // SkipField consumes the value according to its wire type, keeping the reader
                    // lined up for the next header.
                    reader.SkipField();
                    break;
            }
        }
        // Reached only when the message had no fields at all; creating the instance here means an
        // empty message yields a new default MOB_DATA instead of null.
        if (mobData == null)
            ProtoBuf.ProtoReader.NoteObject(mobData = new GriffonData.MOB_DATA(), reader);
        return mobData;
    }
}
