/*
 * Converts a GriffonData.PrefixParam to and from the protobuf wire format as part of the
 * GriffonDataSerializer type model. Write emits the object's members as numbered fields, 1 to 19
 * and then 21 and 22, and omits any member that holds its type's default value. Read consumes
 * fields until the message ends and fills an instance member by member, creating one only if the
 * caller passed null. Both methods translate the three enum members through fixed wire numbers, so
 * the tables in Write and Read must stay in step: a value written by one must be accepted by the
 * other.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Fields are written in ascending field-number order, each guarded so that a default value
    /// (zero, false, null, or a default enum) produces no bytes at all. An object with every member
    /// at its default therefore serializes to an empty message. When that message is read back,
    /// Read assigns nothing, so the object keeps whatever its constructor or the passed-in instance
    /// already held.
    /// </summary>
    private static void Write(global::GriffonData.PrefixParam obj, ProtoWriter dest)
    {
        // Only the exact PrefixParam type is accepted; a derived instance throws instead of being
        // written, so subclass members can never be silently dropped.
        if (obj.GetType() != typeof(global::GriffonData.PrefixParam)) ThrowUnexpectedSubtype(typeof(global::GriffonData.PrefixParam), obj.GetType());
        {
            // level
            var val = obj.level;
            // A level of 0 is never emitted. Read then leaves level as it was rather than setting
            // it to 0, so the round trip gives 0 only when the target object starts at 0.
            if (val != default(int))
            {
                // Field 1 as a varint. WriteInt32 encodes negative values in ten bytes, because
                // this is plain int32 encoding and not zigzag encoding.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // rarity
            var val = obj.rarity;
            // The skip test compares against the enum's default, not against NORMAL. Whichever
            // RARITY member has the zero underlying value is never written, and Read leaves rarity
            // untouched when field 2 is absent.
            if (val != default(global::Solleren.Griffon.Network.RARITY))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // The wire values are not the enum's own numbers but a fixed table: tiers step by
                // 10, and the PLUS and PLUS_PLUS grades add 3 and 6. For example, SUPER_RARE_PLUS
                // is 20 + 3 = 23. Read must decode with the same table.
                switch(val)
                {
                    case global::Solleren.Griffon.Network.RARITY.NORMAL:
                        // NORMAL maps to wire 0. It is written only if NORMAL is not the enum
                        // default; otherwise the guard above has already skipped it.
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.RARE:
                        ProtoWriter.WriteInt32(10, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.RARE_PLUS:
                        ProtoWriter.WriteInt32(13, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS:
                        ProtoWriter.WriteInt32(16, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.SUPER_RARE:
                        ProtoWriter.WriteInt32(20, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS:
                        ProtoWriter.WriteInt32(23, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS:
                        ProtoWriter.WriteInt32(26, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.ULTRA_RARE:
                        ProtoWriter.WriteInt32(30, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS:
                        ProtoWriter.WriteInt32(33, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS:
                        ProtoWriter.WriteInt32(36, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.GREAT_RARE:
                        ProtoWriter.WriteInt32(40, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS:
                        ProtoWriter.WriteInt32(43, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS:
                        ProtoWriter.WriteInt32(46, dest);
                        break;
                    case global::Solleren.Griffon.Network.RARITY.LEGEND:
                        ProtoWriter.WriteInt32(50, dest);
                        break;
                    default:
                        // Any RARITY value outside the fourteen listed members, such as an
                        // out-of-range cast integer, throws here. The field header has already
                        // been written by then, so the output is left incomplete.
                        ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
        {
            // name
            var val = obj.name;
            // Only null is skipped; an empty but non-null string is still written as a zero-length
            // field 3, and Read assigns it back.
            if (val is not null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // The string is written length-prefixed; protobuf-net encodes it as UTF-8.
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // exText
            var val = obj.exText;
            if (val is not null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // prefixGroup
            var val = obj.prefixGroup;
            // prefixGroup is nullable, so only a missing value is skipped. STATUS_UP is written out as
            // wire 0. A stored STATUS_UP therefore reads back as STATUS_UP, while a null prefixGroup stays
            // null.
            if (val.HasValue)
            {
                // HasValue is already true here, so GetValueOrDefault simply returns the stored
                // group without any chance of substituting a default.
                var tmp = val.GetValueOrDefault();
                // Field 5 is the only field whose presence is governed by HasValue instead of a
                // comparison with the default. Because of this, a group whose wire number is 0 is
                // still transmitted.
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                // Wire numbers run 0 to 31 in order, then jump to 99 for OTHER. A new
                // group must get a number that is unused both here and in Read.
                switch(tmp)
                {
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.STATUS_UP:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_DAMAGE:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_RESISTANCE:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ADD_CONDITION_TYPE:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.CRITICAL:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.STATUS:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_PROBABILITY:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.RESISTANCE_CONDITION_TYPE:
                        ProtoWriter.WriteInt32(7, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.DAMAGE_REDUCE:
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_DAMAGE_EX_MOB:
                        ProtoWriter.WriteInt32(9, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.EX_ATTACK_MOB:
                        ProtoWriter.WriteInt32(10, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_PROBABILITY_EX:
                        ProtoWriter.WriteInt32(11, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.COOLTIME_REDUCE:
                        ProtoWriter.WriteInt32(12, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.EX_ABILITY:
                        ProtoWriter.WriteInt32(13, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.QUEST_RESPAWAN_ADDITIONAL_CONDITION:
                        ProtoWriter.WriteInt32(14, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.PVP_RESPAWAN_ADDITIONAL_CONDITION:
                        ProtoWriter.WriteInt32(15, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ENVERVATION:
                        ProtoWriter.WriteInt32(16, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.CREEP_DAMAGE_REDUCE:
                        ProtoWriter.WriteInt32(17, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ENDURANCE:
                        ProtoWriter.WriteInt32(18, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_RESISTANCE_EX:
                        ProtoWriter.WriteInt32(19, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.PASSIVE_CONDITION:
                        ProtoWriter.WriteInt32(20, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.SKILL_LEVEL_UP:
                        ProtoWriter.WriteInt32(21, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_EXPERIENCE_UP:
                        ProtoWriter.WriteInt32(22, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_GOLD_UP:
                        ProtoWriter.WriteInt32(23, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_CRYSTAL_UP:
                        ProtoWriter.WriteInt32(24, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_BONUS_RECOVERY:
                        ProtoWriter.WriteInt32(25, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_BONUS_CONDITION:
                        ProtoWriter.WriteInt32(26, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_DISCOVERY_RATE_UP:
                        ProtoWriter.WriteInt32(27, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.EX_NORMAL_ABILITY:
                        ProtoWriter.WriteInt32(28, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.EX_NORMAL_ABILITY_HPRATE:
                        ProtoWriter.WriteInt32(29, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.EX_GUARD_ABILITY:
                        ProtoWriter.WriteInt32(30, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.EX_REPLACE_GUARD_ABILITY:
                        ProtoWriter.WriteInt32(31, dest);
                        break;
                    case global::Solleren.Griffon.Network.PREFIX_GROUP.OTHER:
                        // OTHER is written as 99. Read has a matching case 99, and any wire number
                        // between 32 and 98 is rejected there.
                        ProtoWriter.WriteInt32(99, dest);
                        break;
                    default:
                        // A PREFIX_GROUP value with no case above throws here, after the header
                        // for field 5 has already been written.
                        ProtoWriter.ThrowEnumException(dest, tmp);
                        break;
                }
            }
        }
        {
            // argument
            var val = obj.argument;
            // Like the other int members, argument goes on the wire only when it is non-zero.
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // effectValue
            var val = obj.effectValue;
            // The float comparison uses IEEE equality. Negative zero equals 0 and is skipped, so
            // it reads back as whatever the object held. NaN never equals 0, so NaN is always
            // written.
            if (val != default(float))
            {
                // effectValue is sent as a fixed four-byte little-endian float (Fixed32), not as a
                // varint, so Read must use ReadSingle for field 7.
                ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(val, dest);
            }
        }
        {
            // effectValueInt
            var val = obj.effectValueInt;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // occupationSlot
            var val = obj.occupationSlot;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // enableFlags
            var val = obj.enableFlags;
            // enableFlags is compared against the flag enum's default. A combination of set bits
            // is nonzero, so it is written.
            if (val != default(global::GriffonData.PrefixEnableFlag))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                // The flag enum is written as its raw int with no table and no validation. Any bit
                // combination, including undefined bits, passes through unchanged, unlike rarity
                // and prefixGroup.
                ProtoWriter.WriteInt32((int)val, dest);
            }
        }
        {
            // evaluationValue
            var val = obj.evaluationValue;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // grantable
            var val = obj.grantable;
            // grantable is written only when true. A false value produces no field, and Read
            // leaves the member as it was.
            if (val != default(bool))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                // WriteBoolean emits the varint 1 here, since false never reaches this line.
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // masterSeriesCode
            var val = obj.masterSeriesCode;
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // iconName
            var val = obj.iconName;
            if (val is not null)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // nameWithoutRarity
            var val = obj.nameWithoutRarity;
            if (val is not null)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // effectDescLeft
            var val = obj.effectDescLeft;
            if (val is not null)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // effectDescRight
            var val = obj.effectDescRight;
            if (val is not null)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // listOrder
            var val = obj.listOrder;
            // listOrder is unsigned, so it uses WriteUInt32. Values above int.MaxValue still
            // encode as a five-byte varint.
            if (val != default(uint))
            {
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            // supportEffectiveness
            var val = obj.supportEffectiveness;
            // As with rarity, the skip compares against the enum default. Whichever
            // SUPPORT_PREFIX_EFFECTIVENESS member has the zero underlying value is not sent.
            if (val != default(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS))
            {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
                // The wire values 0, 1 and 2 are a fixed table that Read reverses in its field 19
                // case.
                switch(val)
                {
                    case global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS.INEFFECTIVE:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS.PARTIAL:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS.FULL:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    default:
                        // Any value outside INEFFECTIVE, PARTIAL and FULL throws after the field
                        // 19 header has been written.
                        ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
        {
            // category
            var val = obj.category;
            // Field number 20 is never used in this message: category is field 21. An incoming
            // field 20 falls to Read's default branch and is skipped.
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // maxLevel
            var val = obj.maxLevel;
            // maxLevel is field 22, the highest number written. It is independent of level, and
            // neither method compares the two.
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
    }
    /// <summary>
    /// Read merges into obj when the caller supplies one; otherwise it builds a new PrefixParam.
    /// Each field overwrites only its own member, so members absent from the message keep their
    /// prior values. When a field repeats, the last occurrence wins, because each case simply
    /// assigns again.
    /// </summary>
    private static global::GriffonData.PrefixParam Read(global::GriffonData.PrefixParam obj, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
        // arrive in any order, because each one is dispatched independently by number.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1: // level
                    // Each case creates the instance lazily on the first field it sees and hands
                    // it to ProtoReader.NoteObject before filling it. The same guard is repeated
                    // in every branch, so whichever field comes first performs the creation.
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    obj.level = source.ReadInt32();
                    break;
                case 2: // rarity
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        // The varint is read as a signed int and only then translated through the
                        // table below. For example, a wire 13 becomes RARE_PLUS, and a wire 14
                        // matches no case and throws.
                        var val = source.ReadInt32();
                        switch(val)
                        {
                            case 0: obj.rarity = global::Solleren.Griffon.Network.RARITY.NORMAL; break;
                            case 10: obj.rarity = global::Solleren.Griffon.Network.RARITY.RARE; break;
                            case 13: obj.rarity = global::Solleren.Griffon.Network.RARITY.RARE_PLUS; break;
                            case 16: obj.rarity = global::Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS; break;
                            case 20: obj.rarity = global::Solleren.Griffon.Network.RARITY.SUPER_RARE; break;
                            case 23: obj.rarity = global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS; break;
                            case 26: obj.rarity = global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS; break;
                            case 30: obj.rarity = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE; break;
                            case 33: obj.rarity = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS; break;
                            case 36: obj.rarity = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS; break;
                            case 40: obj.rarity = global::Solleren.Griffon.Network.RARITY.GREAT_RARE; break;
                            case 43: obj.rarity = global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS; break;
                            case 46: obj.rarity = global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS; break;
                            case 50: obj.rarity = global::Solleren.Griffon.Network.RARITY.LEGEND; break;
                            default:
                                // Unknown rarity numbers are not kept as raw values; decoding
                                // stops with an exception, so an unrecognised tier fails the whole
                                // read.
                                source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), val);
                                break;
                        }
                    }
                    break;
                case 3: // name
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        var val = source.ReadString();
                        // The null check means a present field never clears the member; a
                        // zero-length field 3 sets name to an empty string.
                        if (val is not null) obj.name = val;
                    }
                    break;
                case 4: // exText
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        var val = source.ReadString();
                        // Same rule as name: exText is only ever replaced, never reset to null by
                        // the reader.
                        if (val is not null) obj.exText = val;
                    }
                    break;
                case 5: // prefixGroup
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        // Field 5 is decoded through the same 0 to 31 and 99 table that Write
                        // uses. For example, wire 27 becomes RECOVERY_POTION_DISCOVERY_RATE_UP.
                        var val = source.ReadInt32();
                        // Wire 0 maps to STATUS_UP and sets the nullable member to a value. The member
                        // stays null only when field 5 never appears.
                        switch(val)
                        {
                            case 0: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.STATUS_UP; break;
                            case 1: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_DAMAGE; break;
                            case 2: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_RESISTANCE; break;
                            case 3: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ADD_CONDITION_TYPE; break;
                            case 4: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.CRITICAL; break;
                            case 5: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.STATUS; break;
                            case 6: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_PROBABILITY; break;
                            case 7: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.RESISTANCE_CONDITION_TYPE; break;
                            case 8: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.DAMAGE_REDUCE; break;
                            case 9: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_DAMAGE_EX_MOB; break;
                            case 10: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.EX_ATTACK_MOB; break;
                            case 11: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_PROBABILITY_EX; break;
                            case 12: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.COOLTIME_REDUCE; break;
                            case 13: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.EX_ABILITY; break;
                            case 14: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.QUEST_RESPAWAN_ADDITIONAL_CONDITION; break;
                            case 15: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.PVP_RESPAWAN_ADDITIONAL_CONDITION; break;
                            case 16: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ENVERVATION; break;
                            case 17: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.CREEP_DAMAGE_REDUCE; break;
                            case 18: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ENDURANCE; break;
                            case 19: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.ATTRIBUTE_RESISTANCE_EX; break;
                            case 20: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.PASSIVE_CONDITION; break;
                            case 21: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.SKILL_LEVEL_UP; break;
                            case 22: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_EXPERIENCE_UP; break;
                            case 23: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_GOLD_UP; break;
                            case 24: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.BOUNTY_CRYSTAL_UP; break;
                            case 25: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_BONUS_RECOVERY; break;
                            case 26: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_BONUS_CONDITION; break;
                            case 27: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.RECOVERY_POTION_DISCOVERY_RATE_UP; break;
                            case 28: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.EX_NORMAL_ABILITY; break;
                            case 29: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.EX_NORMAL_ABILITY_HPRATE; break;
                            case 30: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.EX_GUARD_ABILITY; break;
                            case 31: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.EX_REPLACE_GUARD_ABILITY; break;
                            case 99: obj.prefixGroup = global::Solleren.Griffon.Network.PREFIX_GROUP.OTHER; break;
                            default:
                                // Any number from 32 to 98, or any negative number, throws here
                                // instead of producing an unnamed PREFIX_GROUP value.
                                source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.PREFIX_GROUP), val);
                                break;
                        }
                    }
                    break;
                case 6: // argument
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    obj.argument = source.ReadInt32();
                    break;
                case 7: // effectValue
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    // ReadSingle matches the Fixed32 encoding used by Write for field 7.
                    obj.effectValue = source.ReadSingle();
                    break;
                case 8: // effectValueInt
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    obj.effectValueInt = source.ReadInt32();
                    break;
                case 9: // occupationSlot
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    obj.occupationSlot = source.ReadInt32();
                    break;
                case 10: // enableFlags
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    // The raw int is cast straight to PrefixEnableFlag with no check, mirroring
                    // Write, so undefined bits survive a round trip.
                    obj.enableFlags = (global::GriffonData.PrefixEnableFlag)source.ReadInt32();
                    break;
                case 11: // evaluationValue
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    obj.evaluationValue = source.ReadInt32();
                    break;
                case 12: // grantable
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    // A true value from Write arrives as 1. ReadBoolean is the protobuf-net
                    // decoding of that varint.
                    obj.grantable = source.ReadBoolean();
                    break;
                case 13: // masterSeriesCode
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    obj.masterSeriesCode = source.ReadInt32();
                    break;
                case 14: // iconName
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        var val = source.ReadString();
                        // iconName follows the same replace-only rule as the other string fields.
                        if (val is not null) obj.iconName = val;
                    }
                    break;
                case 15: // nameWithoutRarity
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        var val = source.ReadString();
                        if (val is not null) obj.nameWithoutRarity = val;
                    }
                    break;
                case 16: // effectDescLeft
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        var val = source.ReadString();
                        if (val is not null) obj.effectDescLeft = val;
                    }
                    break;
                case 17: // effectDescRight
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        var val = source.ReadString();
                        if (val is not null) obj.effectDescRight = val;
                    }
                    break;
                case 18: // listOrder
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    // ReadUInt32 pairs with Write's WriteUInt32 for field 18, so the full unsigned
                    // range round-trips.
                    obj.listOrder = source.ReadUInt32();
                    break;
                case 19: // supportEffectiveness
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    {
                        var val = source.ReadInt32();
                        // The reverse of Write's field 19 table: wire 1 becomes PARTIAL, and wire
                        // 3 or higher throws.
                        switch(val)
                        {
                            case 0: obj.supportEffectiveness = global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS.INEFFECTIVE; break;
                            case 1: obj.supportEffectiveness = global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS.PARTIAL; break;
                            case 2: obj.supportEffectiveness = global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS.FULL; break;
                            default:
                                source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS), val);
                                break;
                        }
                    }
                    break;
                case 21: // category
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    // category arrives as field 21; the gap at 20 is handled by the default branch
                    // below.
                    obj.category = source.ReadInt32();
                    break;
                case 22: // maxLevel
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    obj.maxLevel = source.ReadInt32();
                    break;
                default:
                    // Unknown field numbers, including 20 and anything above 22, are skipped
                    // rather than rejected. Newer senders can therefore add fields without
                    // breaking this reader, but the skipped data is lost.
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
                    source.SkipField();
                    break;
            }
        // An empty message leaves obj null after the loop. This guard makes sure Read returns a
        // new PrefixParam rather than null, with every member at its constructor value.
        if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.PrefixParam(), source);
        return obj;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
