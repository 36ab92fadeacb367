/*
 * Converts a set of network enums to and from their protobuf wire numbers by hand, inside a
 * TypeModel subclass. For each enum, a Write overload writes field 1 as a varint, and a Read
 * overload turns an int32 read from the source back into a member. Both sides use explicit
 * if-chains rather than the enums' underlying integer values, and any number or member outside a
 * table ends in ThrowEnumException. For that reason, the Write and Read for one type have to keep
 * identical tables, or a value written by one side will fail on the other. The last overload
 * writes one dictionary entry: an int key, then an ExchangeContentTableInfo value as a
 * length-delimited sub-item that is passed to another Write overload.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Picks the wire number by comparing the value with each named member in turn. The number sent
    /// therefore comes only from this table, and reordering or renumbering the C# enum members does
    /// not change it. Positions use 1 to 35 in a row and then jump to 100 for NONE. For example,
    /// WEAPON_LEFT_1 is sent as 8, SUPPORT_5 as 27, END as 35 and NONE as 100.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.EQUIPPED_POSITION value, ProtoWriter dest)
    {
        // Every member goes out under field number 1 with the varint wire type. The header is
        // written before the branch chain because WriteInt32 writes the number that this header
        // announces.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // The first matching branch wins. A member added to the enum without a branch here is not
        // given a number: it falls through to ThrowEnumException, so the matching Read branch has
        // to be added as well.
        if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT) { ProtoWriter.WriteInt32(((int)2), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD) { ProtoWriter.WriteInt32(((int)3), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.BODY) { ProtoWriter.WriteInt32(((int)4), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.LEG) { ProtoWriter.WriteInt32(((int)5), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.ACCESSORY_1) { ProtoWriter.WriteInt32(((int)6), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.ACCESSORY_2) { ProtoWriter.WriteInt32(((int)7), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_1) { ProtoWriter.WriteInt32(((int)8), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_2) { ProtoWriter.WriteInt32(((int)9), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_3) { ProtoWriter.WriteInt32(((int)10), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_1) { ProtoWriter.WriteInt32(((int)11), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_2) { ProtoWriter.WriteInt32(((int)12), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_3) { ProtoWriter.WriteInt32(((int)13), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_1) { ProtoWriter.WriteInt32(((int)14), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_2) { ProtoWriter.WriteInt32(((int)15), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_3) { ProtoWriter.WriteInt32(((int)16), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_1) { ProtoWriter.WriteInt32(((int)17), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_2) { ProtoWriter.WriteInt32(((int)18), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_3) { ProtoWriter.WriteInt32(((int)19), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_1) { ProtoWriter.WriteInt32(((int)20), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_2) { ProtoWriter.WriteInt32(((int)21), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_3) { ProtoWriter.WriteInt32(((int)22), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_1) { ProtoWriter.WriteInt32(((int)23), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_2) { ProtoWriter.WriteInt32(((int)24), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_3) { ProtoWriter.WriteInt32(((int)25), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_4) { ProtoWriter.WriteInt32(((int)26), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_5) { ProtoWriter.WriteInt32(((int)27), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_6) { ProtoWriter.WriteInt32(((int)28), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_7) { ProtoWriter.WriteInt32(((int)29), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_8) { ProtoWriter.WriteInt32(((int)30), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_9) { ProtoWriter.WriteInt32(((int)31), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_10) { ProtoWriter.WriteInt32(((int)32), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_11) { ProtoWriter.WriteInt32(((int)33), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_12) { ProtoWriter.WriteInt32(((int)34), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.END) { ProtoWriter.WriteInt32(((int)35), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.NONE) { ProtoWriter.WriteInt32(((int)100), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Reverses the Write above with the same number table. It reads only the value, so the caller
    /// must already have read the field header that the Write side placed in front of it.
    /// </summary>
    private static Solleren.Griffon.Network.EQUIPPED_POSITION Read(Solleren.Griffon.Network.EQUIPPED_POSITION value, ProtoReader source)
    {
        // This default only satisfies definite assignment, because every path either assigns a
        // mapped member or reaches ThrowEnumException.
        Solleren.Griffon.Network.EQUIPPED_POSITION result = default(Solleren.Griffon.Network.EQUIPPED_POSITION);
        // Decodes the varint value as an int32. Each key in the chain below must match exactly the
        // number Write emits for the same member.
        int key = source.ReadInt32();
        // Key 8 yields WEAPON_LEFT_1 and key 100 yields NONE. Zero has no entry. A zero on the
        // wire, any number from 36 to 99, anything above 100 and any negative number all reach
        // ThrowEnumException instead of producing a default position.
        if (key == 1) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT; }
        else if (key == 2) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT; }
        else if (key == 3) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD; }
        else if (key == 4) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY; }
        else if (key == 5) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG; }
        else if (key == 6) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.ACCESSORY_1; }
        else if (key == 7) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.ACCESSORY_2; }
        else if (key == 8) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_1; }
        else if (key == 9) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_2; }
        else if (key == 10) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_3; }
        else if (key == 11) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_1; }
        else if (key == 12) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_2; }
        else if (key == 13) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_3; }
        else if (key == 14) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_1; }
        else if (key == 15) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_2; }
        else if (key == 16) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_3; }
        else if (key == 17) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_1; }
        else if (key == 18) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_2; }
        else if (key == 19) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_3; }
        else if (key == 20) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_1; }
        else if (key == 21) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_2; }
        else if (key == 22) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_3; }
        else if (key == 23) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_1; }
        else if (key == 24) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_2; }
        else if (key == 25) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_3; }
        else if (key == 26) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_4; }
        else if (key == 27) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_5; }
        else if (key == 28) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_6; }
        else if (key == 29) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_7; }
        else if (key == 30) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_8; }
        else if (key == 31) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_9; }
        else if (key == 32) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_10; }
        else if (key == 33) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_11; }
        else if (key == 34) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_12; }
        else if (key == 35) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.END; }
        else if (key == 100) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.NONE; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.EQUIPPED_POSITION), key); }
;
        // Only reached after a successful match, so the result is always one of the 36 mapped
        // members.
        return result;
    }

    /// <summary>
    /// Categories use the numbers 1 to 19 with no zero. Right and left variants sit next to each
    /// other within each pair, but the pairs are spread out. KNUCKLE_R and KNUCKLE_L are 9 and 10,
    /// DAGGER_R and DAGGER_L are 11 and 12, and HATCHET_R and HATCHET_L come after ACCESSARY at 18
    /// and 19.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.EQUIPPED_CATEGORY value, ProtoWriter dest)
    {
        // Same field 1 varint header as the other enum writers, so the Read below sees a single
        // number to map back.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // For example, GUARD_HEAD is written as 13 and WEAPON_HATCHET_L as 19. Any member without
        // a branch ends in ThrowEnumException.
        if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_BLADE) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_STONE) { ProtoWriter.WriteInt32(((int)2), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_SWORD) { ProtoWriter.WriteInt32(((int)3), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_SHIELD) { ProtoWriter.WriteInt32(((int)4), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_CANE) { ProtoWriter.WriteInt32(((int)5), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_JEWEL) { ProtoWriter.WriteInt32(((int)6), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_BOOK) { ProtoWriter.WriteInt32(((int)7), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_AMBER) { ProtoWriter.WriteInt32(((int)8), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_KNUCKLE_R) { ProtoWriter.WriteInt32(((int)9), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_KNUCKLE_L) { ProtoWriter.WriteInt32(((int)10), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_DAGGER_R) { ProtoWriter.WriteInt32(((int)11), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_DAGGER_L) { ProtoWriter.WriteInt32(((int)12), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_HEAD) { ProtoWriter.WriteInt32(((int)13), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_BODY) { ProtoWriter.WriteInt32(((int)14), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_LEG) { ProtoWriter.WriteInt32(((int)15), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.ORB) { ProtoWriter.WriteInt32(((int)16), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.ACCESSARY) { ProtoWriter.WriteInt32(((int)17), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_HATCHET_R) { ProtoWriter.WriteInt32(((int)18), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_HATCHET_L) { ProtoWriter.WriteInt32(((int)19), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Mirror of the category Write. Zero is not in the table, so a zero value from the wire raises
    /// an enum exception rather than becoming the enum default.
    /// </summary>
    private static Solleren.Griffon.Network.EQUIPPED_CATEGORY Read(Solleren.Griffon.Network.EQUIPPED_CATEGORY value, ProtoReader source)
    {
        Solleren.Griffon.Network.EQUIPPED_CATEGORY result = default(Solleren.Griffon.Network.EQUIPPED_CATEGORY);
        // Reads the bare value. The field header has to have been read by the caller beforehand.
        int key = source.ReadInt32();
        // Key 17 yields ACCESSARY and key 18 yields WEAPON_HATCHET_R. A key of 20 or more, 0 or a
        // negative number falls through to the throw.
        if (key == 1) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_BLADE; }
        else if (key == 2) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_STONE; }
        else if (key == 3) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_SWORD; }
        else if (key == 4) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_SHIELD; }
        else if (key == 5) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_CANE; }
        else if (key == 6) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_JEWEL; }
        else if (key == 7) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_BOOK; }
        else if (key == 8) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_AMBER; }
        else if (key == 9) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_KNUCKLE_R; }
        else if (key == 10) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_KNUCKLE_L; }
        else if (key == 11) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_DAGGER_R; }
        else if (key == 12) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_DAGGER_L; }
        else if (key == 13) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_HEAD; }
        else if (key == 14) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_BODY; }
        else if (key == 15) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_LEG; }
        else if (key == 16) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.ORB; }
        else if (key == 17) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.ACCESSARY; }
        else if (key == 18) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_HATCHET_R; }
        else if (key == 19) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_HATCHET_L; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.EQUIPPED_CATEGORY), key); }
;
        return result;
    }

    /// <summary>
    /// Only one member has a number: NONE is written as 0. Any other value passed in goes to
    /// ThrowEnumException instead of being written.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.CHARACTERISTIC value, ProtoWriter dest)
    {
        // The header is written before the check, as in the other writers, and the value 0 follows
        // it when the member is NONE.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (value == Solleren.Griffon.Network.CHARACTERISTIC.NONE)
        {
            ProtoWriter.WriteInt32(((int)0), dest);
        }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Accepts exactly one wire number, 0, which maps to NONE. Every other key throws.
    /// </summary>
    private static Solleren.Griffon.Network.CHARACTERISTIC Read(Solleren.Griffon.Network.CHARACTERISTIC value, ProtoReader source)
    {
        Solleren.Griffon.Network.CHARACTERISTIC result = default(Solleren.Griffon.Network.CHARACTERISTIC);
        int key = source.ReadInt32();
        // Zero is the only key accepted here, so even a small nonzero number such as 1 is rejected
        // as an unknown enum value.
        if (key == 0)
        {
            result = Solleren.Griffon.Network.CHARACTERISTIC.NONE;
        }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.CHARACTERISTIC), key); }
;
        return result;
    }

    /// <summary>
    /// Rarity tiers use spaced wire numbers (10, 13, 16, 20, 23 and so on up to 50) and not
    /// consecutive ones. For example, ULTRA_RARE goes out as 30 and ULTRA_RARE_PLUS as 33. The gaps
    /// leave room for new tiers without shifting existing numbers.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.RARITY value, ProtoWriter dest)
    {
        // Field 1 varint header, the same as the other enum writers, so the RARITY Read below only
        // has to map the bare number.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // NORMAL is still written as 0 and not refused, so an unset rarity makes it onto
        // the wire and reads back as itself.
        if (value == Solleren.Griffon.Network.RARITY.NORMAL) { ProtoWriter.WriteInt32(((int)0), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARE) { ProtoWriter.WriteInt32(((int)10), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARE_PLUS) { ProtoWriter.WriteInt32(((int)13), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS) { ProtoWriter.WriteInt32(((int)16), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.SUPER_RARE) { ProtoWriter.WriteInt32(((int)20), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS) { ProtoWriter.WriteInt32(((int)23), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS) { ProtoWriter.WriteInt32(((int)26), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.ULTRA_RARE) { ProtoWriter.WriteInt32(((int)30), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS) { ProtoWriter.WriteInt32(((int)33), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS) { ProtoWriter.WriteInt32(((int)36), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.GREAT_RARE) { ProtoWriter.WriteInt32(((int)40), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS) { ProtoWriter.WriteInt32(((int)43), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS) { ProtoWriter.WriteInt32(((int)46), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.LEGEND) { ProtoWriter.WriteInt32(((int)50), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Uses the same spaced table as the Write above. Key 33 yields ULTRA_RARE_PLUS and key 50
    /// yields LEGEND. Numbers in the gaps, such as 11, 12 or 45, match no branch and throw.
    /// </summary>
    private static Solleren.Griffon.Network.RARITY Read(Solleren.Griffon.Network.RARITY value, ProtoReader source)
    {
        Solleren.Griffon.Network.RARITY result = default(Solleren.Griffon.Network.RARITY);
        // Reads only the number. The caller must already have read the field header that precedes
        // it.
        int key = source.ReadInt32();
        // Zero maps to NORMAL, so a missing or default field reads back as the invalid
        // tier and not as an error. Callers have to check for that tier themselves.
        if (key == 0) { result = Solleren.Griffon.Network.RARITY.NORMAL; }
        else if (key == 10) { result = Solleren.Griffon.Network.RARITY.RARE; }
        else if (key == 13) { result = Solleren.Griffon.Network.RARITY.RARE_PLUS; }
        else if (key == 16) { result = Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS; }
        else if (key == 20) { result = Solleren.Griffon.Network.RARITY.SUPER_RARE; }
        else if (key == 23) { result = Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS; }
        else if (key == 26) { result = Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS; }
        else if (key == 30) { result = Solleren.Griffon.Network.RARITY.ULTRA_RARE; }
        else if (key == 33) { result = Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS; }
        else if (key == 36) { result = Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS; }
        else if (key == 40) { result = Solleren.Griffon.Network.RARITY.GREAT_RARE; }
        else if (key == 43) { result = Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS; }
        else if (key == 46) { result = Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS; }
        else if (key == 50) { result = Solleren.Griffon.Network.RARITY.LEGEND; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.RARITY), key); }
;
        // A returned value is always one of the fourteen tiers in the table, NORMAL included.
        return result;
    }

    /// <summary>
    /// Attributes are numbered 0 to 7 in the order listed. NORMAL takes 0, the protobuf
    /// default, so "no attribute" costs nothing to encode as a default.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.ATTRIBUTE value, ProtoWriter dest)
    {
        // Each attribute is sent as field 1 with a varint value equal to its table number.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // For example, FIRE is written as 3 and DARK as 6. ATTRIBUTE_MAX has its own entry, 7, so
        // it is written like any other member.
        if (value == Solleren.Griffon.Network.ATTRIBUTE.NORMAL) { ProtoWriter.WriteInt32(((int)0), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.EARTH) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.WATER) { ProtoWriter.WriteInt32(((int)2), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.FIRE) { ProtoWriter.WriteInt32(((int)3), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.WIND) { ProtoWriter.WriteInt32(((int)4), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.LIGHT) { ProtoWriter.WriteInt32(((int)5), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.DARK) { ProtoWriter.WriteInt32(((int)6), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX) { ProtoWriter.WriteInt32(((int)7), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Maps 0 to 7 back to the members in the same order as the Write above. A number from 8 up, or
    /// a negative number, throws.
    /// </summary>
    private static Solleren.Griffon.Network.ATTRIBUTE Read(Solleren.Griffon.Network.ATTRIBUTE value, ProtoReader source)
    {
        Solleren.Griffon.Network.ATTRIBUTE result = default(Solleren.Griffon.Network.ATTRIBUTE);
        int key = source.ReadInt32();
        // Key 0 gives NORMAL, so an attribute written as NORMAL comes back as NORMAL. Key 5 gives
        // LIGHT.
        if (key == 0) { result = Solleren.Griffon.Network.ATTRIBUTE.NORMAL; }
        else if (key == 1) { result = Solleren.Griffon.Network.ATTRIBUTE.EARTH; }
        else if (key == 2) { result = Solleren.Griffon.Network.ATTRIBUTE.WATER; }
        else if (key == 3) { result = Solleren.Griffon.Network.ATTRIBUTE.FIRE; }
        else if (key == 4) { result = Solleren.Griffon.Network.ATTRIBUTE.WIND; }
        else if (key == 5) { result = Solleren.Griffon.Network.ATTRIBUTE.LIGHT; }
        else if (key == 6) { result = Solleren.Griffon.Network.ATTRIBUTE.DARK; }
        else if (key == 7) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.ATTRIBUTE), key); }
;
        return result;
    }

    /// <summary>
    /// Display options are numbered 0 to 2. UNKNOWN takes 0, so a default-valued field means
    /// no extra parameters.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.DISP_PARAM_TYPE value, ProtoWriter dest)
    {
        // Field 1 varint header, the same as the other enum writers.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // UNKNOWN goes out as 0, WEAPON as 1 and GUARD as 2. Anything else goes to
        // ThrowEnumException.
        if (value == Solleren.Griffon.Network.DISP_PARAM_TYPE.UNKNOWN) { ProtoWriter.WriteInt32(((int)0), dest); }
        else if (value == Solleren.Griffon.Network.DISP_PARAM_TYPE.WEAPON) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.DISP_PARAM_TYPE.GUARD) { ProtoWriter.WriteInt32(((int)2), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Mirror of the DISP_PARAM_TYPE Write. Only 0, 1 and 2 are accepted, and 3 or more, or a
    /// negative number, throws.
    /// </summary>
    private static Solleren.Griffon.Network.DISP_PARAM_TYPE Read(Solleren.Griffon.Network.DISP_PARAM_TYPE value, ProtoReader source)
    {
        Solleren.Griffon.Network.DISP_PARAM_TYPE result = default(Solleren.Griffon.Network.DISP_PARAM_TYPE);
        int key = source.ReadInt32();
        // Key 0 yields UNKNOWN, the same member that Write sends as 0, so the pair round-trips.
        if (key == 0) { result = Solleren.Griffon.Network.DISP_PARAM_TYPE.UNKNOWN; }
        else if (key == 1) { result = Solleren.Griffon.Network.DISP_PARAM_TYPE.WEAPON; }
        else if (key == 2) { result = Solleren.Griffon.Network.DISP_PARAM_TYPE.GUARD; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.DISP_PARAM_TYPE), key); }
;
        return result;
    }

    /// <summary>
    /// Writes one dictionary entry as a small message with the key in field 1 and the value in
    /// field 2. Its layout is independent of the enum writers above, except that it also uses field
    /// 1 for its first number.
    /// </summary>
    private static void Write(KeyValuePair<int, GriffonData.ExchangeContentTableInfo> kv, ProtoWriter dest)
    {
        // The key is an int and is always written, including when it is 0 or negative, because no
        // check comes before the header.
        int key = kv.Key;
        // The key goes out as a varint under field 1, so a reader sees the key before the value.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(key, dest);
        var value = kv.Value;
        // A null value writes no field 2 at all, so the entry then holds only its key.
        if (null != value)
        {
            // Field 2 uses the length-delimited wire type because the value is written as a nested
            // sub-item and not as a single number.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem opens the nested value and returns the token that EndSubItem needs. The
            // two calls must be paired around the nested Write.
            SubItemToken st = ProtoWriter.StartSubItem(value, dest);
            // Hands the value to the Write overload for ExchangeContentTableInfo, which writes the
            // value's own fields inside the open sub-item.
            Write(value, dest);
            // Closes the sub-item with the token from StartSubItem. Leaving it out would leave the
            // nested value's length-delimited field unclosed.
            ProtoWriter.EndSubItem(st, dest);
        }
    }
}
