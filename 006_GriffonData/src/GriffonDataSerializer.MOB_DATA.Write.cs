/*
 * Serializes a MOB_DATA record into the protocol buffers wire format through a protobuf-net
 * ProtoWriter. Fields are written in ascending field-number order, 1 to 16 and then 21 to 55.
 * Scalar fields are omitted when they hold their default of zero, null or false, and a reader that
 * defaults missing fields gets the same values back. Enum fields are translated case by case into
 * wire integers, and any unlisted value goes to ThrowEnumException. Repeated fields get one header
 * per element, and nested messages and dictionary entries are framed by StartSubItem/EndSubItem
 * pairs and handed to other Write overloads of this partial class.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using GriffonData;
using Solleren.Griffon.Network;


public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Writes every non-default field of instance into writer, one field header followed by its
    /// value. The caller owns the writer and any enclosing sub-item framing; this method only
    /// appends fields to the current message.
    /// </summary>
    private static void Write(MOB_DATA instance, ProtoWriter writer)
    {
        // The check uses exact type equality, so a subclass of MOB_DATA is rejected rather than
        // written with only its base fields. ThrowUnexpectedSubtype receives both the expected and
        // the actual type.
        if (instance.GetType() != typeof(MOB_DATA))
        {
            ThrowUnexpectedSubtype(typeof(MOB_DATA), instance.GetType());
        }
        // num is reused for every uint field below. A zero id is skipped entirely, so a record
        // with id 0 and one with no id produce identical bytes.
        uint num = instance.id;
        if (num != 0u)
        {
            // The header must come before the value. For id 5 the standard encoding gives the tag
            // byte (1 << 3) | 0 = 0x08 followed by the varint 0x05.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        // Only null is skipped here. An empty but non-null name is still written as a
        // length-delimited field of length 0.
        if (instance.name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.name, writer);
        }
        num = instance.iconID;
        if (num != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        // For this nullable enum, presence is decided by HasValue and not by a zero test. A set
        // value of MOB_TYPE.UNUSED is therefore written as header 4 plus wire value 0, unlike the
        // zero-skipped uint fields.
        MOB_TYPE? mobType = instance.mobType;
        if (mobType.HasValue)
        {
            MOB_TYPE value = mobType.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // Each member is mapped to an explicit wire number, so the bytes do not depend on the
            // C# numeric values of the enum. A member added to MOB_TYPE without a matching case
            // here reaches the default branch and fails.
            switch (value)
            {
            case MOB_TYPE.UNUSED:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case MOB_TYPE.MOB:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case MOB_TYPE.OBJECT:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case MOB_TYPE.TOWER:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case MOB_TYPE.CORE:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case MOB_TYPE.PART:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case MOB_TYPE.MELEE_CREEP:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case MOB_TYPE.CASTER_CREEP:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case MOB_TYPE.SUPER_CREEP:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case MOB_TYPE.SKILL_OBJECT:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case MOB_TYPE.UNBREAKABLE_OBJECT:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case MOB_TYPE.CLUSTER_BOMB:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case MOB_TYPE.ATTRIBUTE_CREEP:
                ProtoWriter.WriteInt32(12, writer);
                break;
            default:
                // This branch catches any value outside the listed members, such as an integer
                // cast to MOB_TYPE that matches no named case.
                ProtoWriter.ThrowEnumException(writer, value);
                break;
            }
        }
        num = instance.modelType;
        if (num != 0u)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        num = instance.modelCategory;
        if (num != 0u)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        num = instance.variation;
        if (num != 0u)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        num = instance.brokenModelType;
        if (num != 0u)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        num = instance.brokenModelCategory;
        if (num != 0u)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        num = instance.brokenModelVariation;
        if (num != 0u)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        if (instance.aiName != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(instance.aiName, writer);
        }
        if (instance.aiViewName != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(instance.aiViewName, writer);
        }
        // The repeated int field is written unpacked, with one field-13 header per element. For
        // example, status {3, 7} yields two field-13 entries in array order. An empty array writes
        // nothing and cannot be told apart from null on the wire.
        int[] status = instance.status;
        if (status != null)
        {
            int[] statusValues = status;
            foreach (int statusValue in statusValues)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                // Under standard varint encoding, a negative element takes the full ten-byte form
                // because it is sign-extended to 64 bits.
                ProtoWriter.WriteInt32(statusValue, writer);
            }
        }
        // Each float is written under its own field-14 header as Fixed32, always four bytes after
        // the tag. The tag is (14 << 3) | 5 = 117.
        float[] buildUpStatus = instance.build_up_status;
        if (buildUpStatus != null)
        {
            float[] buildUpValues = buildUpStatus;
            for (int j = 0; j < buildUpValues.Length; j++)
            {
                float buildUpValue = buildUpValues[j];
                ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(buildUpValue, writer);
            }
        }
        // This enum is not nullable, so the test against 0 omits whichever member has underlying
        // value 0. The switch below only ever sees nonzero values.
        ATTRIBUTE resistanceAttributeType = instance.resistanceAttributeType;
        if (resistanceAttributeType != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            // The wire values follow the listed order, so, for example, ATTRIBUTE.FIRE is written
            // as 3.
            switch (resistanceAttributeType)
            {
            case ATTRIBUTE.NORMAL:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case ATTRIBUTE.EARTH:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case ATTRIBUTE.WATER:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case ATTRIBUTE.FIRE:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case ATTRIBUTE.WIND:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case ATTRIBUTE.LIGHT:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case ATTRIBUTE.DARK:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case ATTRIBUTE.ATTRIBUTE_MAX:
                ProtoWriter.WriteInt32(7, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, resistanceAttributeType);
                break;
            }
        }
        // Like status, each resistance value gets its own field-16 header. Nothing ties its
        // element count to resistanceAttributeType or to any other field.
        int[] resistanceAttribute = instance.resistanceAttribute;
        if (resistanceAttribute != null)
        {
            int[] resistanceValues = resistanceAttribute;
            foreach (int resistanceValue in resistanceValues)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resistanceValue, writer);
            }
        }
        // Float fields are skipped when they compare equal to 0f, and -0f also compares equal, so
        // it is omitted. NaN is never equal to 0f, so a NaN speed is written.
        float walkSpeed = instance.WalkSpeed;
        if (walkSpeed != 0f)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(walkSpeed, writer);
        }
        float dashSpeed = instance.DashSpeed;
        if (dashSpeed != 0f)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(dashSpeed, writer);
        }
        float turnWaitTime = instance.TurnWaitTime;
        if (turnWaitTime != 0f)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(turnWaitTime, writer);
        }
        float bodyRadius = instance.bodyRadius;
        if (bodyRadius != 0f)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(bodyRadius, writer);
        }
        float shadowScale = instance.shadowScale;
        if (shadowScale != 0f)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(shadowScale, writer);
        }
        float height = instance.height;
        if (height != 0f)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(height, writer);
        }
        float uiHeight = instance.uiHeight;
        if (uiHeight != 0f)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(uiHeight, writer);
        }
        float modelScale = instance.modelScale;
        if (modelScale != 0f)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(modelScale, writer);
        }
        float fxScale = instance.fxScale;
        if (fxScale != 0f)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(fxScale, writer);
        }
        // Signed int fields are written as plain Int32 varints, not zigzag. A negative
        // ToleranceFaint therefore costs ten bytes, while small positive values take one.
        int toleranceFaint = instance.ToleranceFaint;
        if (toleranceFaint != 0)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
            ProtoWriter.WriteInt32(toleranceFaint, writer);
        }
        int weight = instance.Weight;
        if (weight != 0)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
            ProtoWriter.WriteInt32(weight, writer);
        }
        // As with resistanceAttributeType, the zero-valued member is never written and falls back
        // to the reader's default.
        SUPER_ARMOR_TYPE superArmorType = instance.superArmorType;
        if (superArmorType != 0)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
            switch (superArmorType)
            {
            case SUPER_ARMOR_TYPE.OFF:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case SUPER_ARMOR_TYPE.FORCE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case SUPER_ARMOR_TYPE.ON:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, superArmorType);
                break;
            }
        }
        // An effect id of 0 is indistinguishable from an absent one.
        int superArmorFxID = instance.SuperArmorFxID;
        if (superArmorFxID != 0)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
            ProtoWriter.WriteInt32(superArmorFxID, writer);
        }
        // The member is spelled skilSlot. Each SkillData element becomes its own length-delimited
        // field-34 message.
        if (instance.skilSlot != null)
        {
            global::System.Collections.Generic.List<MOB_DATA.SkillData> skillSlot = instance.skilSlot;
            foreach (MOB_DATA.SkillData skill in skillSlot)
            {
                ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
                // StartSubItem receives the element itself, while the dictionary entries below
                // pass null. The token it returns must be handed back to EndSubItem on the same
                // writer so the nested message is closed and framed correctly.
                SubItemToken skillToken = ProtoWriter.StartSubItem(skill, writer);
                // This delegates to the SkillData overload of Write, which writes the element's
                // own fields inside the open sub-item.
                Write(skill, writer);
                ProtoWriter.EndSubItem(skillToken, writer);
            }
        }
        // The three sensing-area floats are independent. Any one of them can be omitted while the
        // others are written.
        float sensingAreaFront = instance.SensingAreaFront;
        if (sensingAreaFront != 0f)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(sensingAreaFront, writer);
        }
        float sensingAreaBack = instance.SensingAreaBack;
        if (sensingAreaBack != 0f)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(sensingAreaBack, writer);
        }
        float sensingAreaWidth = instance.SensingAreaWidth;
        if (sensingAreaWidth != 0f)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(sensingAreaWidth, writer);
        }
        // FROM_UNDERGROUND is the only accepted member and maps to wire 0. Because presence is
        // tested with HasValue, that zero is still emitted when the value is set.
        ADVENT_TYPE? adventType = instance.adventType;
        if (adventType.HasValue)
        {
            ADVENT_TYPE advent = adventType.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
            switch (advent)
            {
            case ADVENT_TYPE.FROM_UNDERGROUND:
                ProtoWriter.WriteInt32(0, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, advent);
                break;
            }
        }
        // Booleans are written only when true. A false value produces no bytes, matching the
        // reader's default.
        bool isDeathActing = instance.isDeathActing;
        if (isDeathActing)
        {
            ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isDeathActing, writer);
        }
        int createType = instance.createType;
        if (createType != 0)
        {
            ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
            ProtoWriter.WriteInt32(createType, writer);
        }
        // The uint is compared with an int literal 0. This is the same zero-skip rule as the other
        // uint fields.
        num = instance.servantDeathFxID;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        // deathEffectId follows the same rule and writes field 42 only when nonzero.
        num = instance.deathEffectId;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        // The damage-reduce floats are written as four-byte Fixed32 values under fields 43 and 44,
        // and are omitted when equal to 0f.
        float physicalDamageReduce = instance.physicalDamageReduce;
        if (physicalDamageReduce != 0f)
        {
            ProtoWriter.WriteFieldHeader(43, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(physicalDamageReduce, writer);
        }
        float magicalDamageReduce = instance.magicalDamageReduce;
        if (magicalDamageReduce != 0f)
        {
            ProtoWriter.WriteFieldHeader(44, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(magicalDamageReduce, writer);
        }
        float turnAroundTime = instance.turnAroundTime;
        if (turnAroundTime != 0f)
        {
            ProtoWriter.WriteFieldHeader(45, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(turnAroundTime, writer);
        }
        // Only a null mapIcon is skipped; an empty string is still written.
        if (instance.mapIcon != null)
        {
            ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
            ProtoWriter.WriteString(instance.mapIcon, writer);
        }
        // The wire numbers here are not contiguous. The named members use 0 to 6, and CATEGORY_1
        // to CATEGORY_20 use 101 to 120, so CATEGORY_5 is written as 105. A reader must map those
        // same numbers back to the members.
        EX_ATTACK_MOB_CATEGORY? exAttackMobCategory = instance.exAttackMobCategory;
        if (exAttackMobCategory.HasValue)
        {
            EX_ATTACK_MOB_CATEGORY category = exAttackMobCategory.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
            switch (category)
            {
            case EX_ATTACK_MOB_CATEGORY.UNUSED:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.RARE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.FIRE_DRAGON:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.EARTH_TROLL:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.ANNIV_1_ST:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.WATER_KRAKEN:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.XMAS_2014:
                ProtoWriter.WriteInt32(6, writer);
                break;
            // The jump from 6 to 101 is kept in the wire format. Renumbering these values would
            // change how existing data is read.
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_1:
                ProtoWriter.WriteInt32(101, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_2:
                ProtoWriter.WriteInt32(102, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_3:
                ProtoWriter.WriteInt32(103, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_4:
                ProtoWriter.WriteInt32(104, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_5:
                ProtoWriter.WriteInt32(105, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_6:
                ProtoWriter.WriteInt32(106, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_7:
                ProtoWriter.WriteInt32(107, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_8:
                ProtoWriter.WriteInt32(108, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_9:
                ProtoWriter.WriteInt32(109, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_10:
                ProtoWriter.WriteInt32(110, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_11:
                ProtoWriter.WriteInt32(111, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_12:
                ProtoWriter.WriteInt32(112, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_13:
                ProtoWriter.WriteInt32(113, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_14:
                ProtoWriter.WriteInt32(114, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_15:
                ProtoWriter.WriteInt32(115, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_16:
                ProtoWriter.WriteInt32(116, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_17:
                ProtoWriter.WriteInt32(117, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_18:
                ProtoWriter.WriteInt32(118, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_19:
                ProtoWriter.WriteInt32(119, writer);
                break;
            case EX_ATTACK_MOB_CATEGORY.CATEGORY_20:
                ProtoWriter.WriteInt32(120, writer);
                break;
            // An unset value never reaches this switch, because the HasValue check above skips the
            // field. Only a set value that matches no case reaches this branch.
            default:
                ProtoWriter.ThrowEnumException(writer, category);
                break;
            }
        }
        // Each dictionary pair is written as a separate field-48 sub-message holding one key/value
        // entry. Dictionary enumeration order is unspecified in .NET, so the order of these
        // entries is not guaranteed to match insertion order.
        if (instance.conditionResistParams != null)
        {
            global::System.Collections.Generic.Dictionary<BATTLE_CONDITION_KIND, uint> conditionResistParams = instance.conditionResistParams;
            foreach (global::System.Collections.Generic.KeyValuePair<BATTLE_CONDITION_KIND, uint> conditionResist in conditionResistParams)
            {
                ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
                SubItemToken conditionToken = ProtoWriter.StartSubItem(null, writer);
                // This delegates to the KeyValuePair<BATTLE_CONDITION_KIND, uint> overload of
                // Write, which writes the key and the value inside the entry.
                Write(conditionResist, writer);
                ProtoWriter.EndSubItem(conditionToken, writer);
            }
        }
        // The uint part ids are written unpacked, one field-49 header each. Duplicates in the list
        // are written as separate entries.
        if (instance.parts != null)
        {
            global::System.Collections.Generic.List<uint> parts = instance.parts;
            foreach (uint part in parts)
            {
                ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(part, writer);
            }
        }
        // Like isDeathActing, this flag writes field 50 only when true.
        bool wall_through = instance.wall_through;
        if (wall_through)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(wall_through, writer);
        }
        // The two parameter-name strings follow the same null-only skip rule as name and aiName.
        if (instance.aiParamName != null)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
            ProtoWriter.WriteString(instance.aiParamName, writer);
        }
        if (instance.aiViewParamName != null)
        {
            ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
            ProtoWriter.WriteString(instance.aiViewParamName, writer);
        }
        // AIParams and AIViewParams share the same entry type. Only their field numbers, 53 and
        // 54, tell a reader which dictionary an entry belongs to.
        if (instance.AIParams != null)
        {
            global::System.Collections.Generic.Dictionary<string, MOB_DATA.MobDataAIParam> aiParams = instance.AIParams;
            foreach (global::System.Collections.Generic.KeyValuePair<string, MOB_DATA.MobDataAIParam> aiParam in aiParams)
            {
                ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
                SubItemToken aiParamToken = ProtoWriter.StartSubItem(null, writer);
                // This delegates to the KeyValuePair<string, MOB_DATA.MobDataAIParam> overload of
                // Write, which writes the string key and the nested MobDataAIParam inside the
                // entry.
                Write(aiParam, writer);
                ProtoWriter.EndSubItem(aiParamToken, writer);
            }
        }
        if (instance.AIViewParams != null)
        {
            global::System.Collections.Generic.Dictionary<string, MOB_DATA.MobDataAIParam> aiViewParams = instance.AIViewParams;
            foreach (global::System.Collections.Generic.KeyValuePair<string, MOB_DATA.MobDataAIParam> aiViewParam in aiViewParams)
            {
                ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
                SubItemToken aiViewParamToken = ProtoWriter.StartSubItem(null, writer);
                // This uses the same entry writer as field 53, just inside a field-54 sub-item.
                Write(aiViewParam, writer);
                ProtoWriter.EndSubItem(aiViewParamToken, writer);
            }
        }
        // This is the last field written, with field number 55. A true value writes a field-55
        // varint and false writes nothing.
        bool owner_scapegoat = instance.owner_scapegoat;
        if (owner_scapegoat)
        {
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(owner_scapegoat, writer);
        }
    }
}
