using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Writes field 1 as a varint holding a fixed wire number for each slot. The wire numbers are
    /// chosen here and do not follow the enum's own values, so both ends must keep this table and
    /// the matching Read in step. Renumbering a branch changes the bytes already exchanged with
    /// peers.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.EQUIPPED_POSITION value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer1) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer2) { ProtoWriter.WriteInt32(((int)2), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer3) { ProtoWriter.WriteInt32(((int)3), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer4) { ProtoWriter.WriteInt32(((int)4), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer5) { ProtoWriter.WriteInt32(((int)5), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer6) { ProtoWriter.WriteInt32(((int)6), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer7) { ProtoWriter.WriteInt32(((int)7), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer8) { ProtoWriter.WriteInt32(((int)8), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer9) { ProtoWriter.WriteInt32(((int)9), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer10) { ProtoWriter.WriteInt32(((int)10), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer11) { ProtoWriter.WriteInt32(((int)11), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer12) { ProtoWriter.WriteInt32(((int)12), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer13) { ProtoWriter.WriteInt32(((int)13), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer14) { ProtoWriter.WriteInt32(((int)14), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer15) { ProtoWriter.WriteInt32(((int)15), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer16) { ProtoWriter.WriteInt32(((int)16), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer17) { ProtoWriter.WriteInt32(((int)17), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer18) { ProtoWriter.WriteInt32(((int)18), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer19) { ProtoWriter.WriteInt32(((int)19), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer20) { ProtoWriter.WriteInt32(((int)20), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer21) { ProtoWriter.WriteInt32(((int)21), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer22) { ProtoWriter.WriteInt32(((int)22), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer23) { ProtoWriter.WriteInt32(((int)23), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer24) { ProtoWriter.WriteInt32(((int)24), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer25) { ProtoWriter.WriteInt32(((int)25), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer26) { ProtoWriter.WriteInt32(((int)26), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer27) { ProtoWriter.WriteInt32(((int)27), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer28) { ProtoWriter.WriteInt32(((int)28), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer29) { ProtoWriter.WriteInt32(((int)29), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer30) { ProtoWriter.WriteInt32(((int)30), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer31) { ProtoWriter.WriteInt32(((int)31), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer32) { ProtoWriter.WriteInt32(((int)32), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer33) { ProtoWriter.WriteInt32(((int)33), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer34) { ProtoWriter.WriteInt32(((int)34), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer35) { ProtoWriter.WriteInt32(((int)35), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_POSITION.EQUIPPED_POSITION_MAX) { ProtoWriter.WriteInt32(((int)100), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Reads only the varint payload, so the caller must already have consumed the field header.
    /// The value argument plays no part in the result, which comes wholly from the key read.
    /// </summary>
    private static Solleren.Griffon.Network.EQUIPPED_POSITION Read(Solleren.Griffon.Network.EQUIPPED_POSITION value, ProtoReader source)
    {
        Solleren.Griffon.Network.EQUIPPED_POSITION result = default(Solleren.Griffon.Network.EQUIPPED_POSITION);
        // The key is read as a 32-bit int. A negative or very large number on the wire reaches the
        // else branch and is rejected, not clamped.
        int key = source.ReadInt32();
        if (key == 1) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer1; }
        else if (key == 2) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer2; }
        else if (key == 3) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer3; }
        else if (key == 4) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer4; }
        else if (key == 5) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer5; }
        else if (key == 6) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer6; }
        else if (key == 7) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer7; }
        else if (key == 8) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer8; }
        else if (key == 9) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer9; }
        else if (key == 10) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer10; }
        else if (key == 11) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer11; }
        else if (key == 12) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer12; }
        else if (key == 13) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer13; }
        else if (key == 14) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer14; }
        else if (key == 15) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer15; }
        else if (key == 16) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer16; }
        else if (key == 17) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer17; }
        else if (key == 18) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer18; }
        else if (key == 19) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer19; }
        else if (key == 20) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer20; }
        else if (key == 21) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer21; }
        else if (key == 22) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer22; }
        else if (key == 23) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer23; }
        else if (key == 24) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer24; }
        else if (key == 25) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer25; }
        else if (key == 26) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer26; }
        else if (key == 27) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer27; }
        else if (key == 28) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer28; }
        else if (key == 29) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer29; }
        else if (key == 30) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer30; }
        else if (key == 31) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer31; }
        else if (key == 32) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer32; }
        else if (key == 33) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer33; }
        else if (key == 34) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer34; }
        else if (key == 35) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EP_Layer35; }
        else if (key == 100) { result = Solleren.Griffon.Network.EQUIPPED_POSITION.EQUIPPED_POSITION_MAX; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.EQUIPPED_POSITION), key); }
;
        return result;
    }

    /// <summary>
    /// Same layout as the slot writer: field 1 as a varint, with categories numbered 1 to 19 in the
    /// order listed. Zero is never written.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.EQUIPPED_CATEGORY value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Face) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Hair) { ProtoWriter.WriteInt32(((int)2), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Head) { ProtoWriter.WriteInt32(((int)3), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Chest) { ProtoWriter.WriteInt32(((int)4), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Hips) { ProtoWriter.WriteInt32(((int)5), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Socks) { ProtoWriter.WriteInt32(((int)6), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Shoes) { ProtoWriter.WriteInt32(((int)7), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Hand) { ProtoWriter.WriteInt32(((int)8), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Back) { ProtoWriter.WriteInt32(((int)9), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Waist) { ProtoWriter.WriteInt32(((int)10), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Tie) { ProtoWriter.WriteInt32(((int)11), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Brush) { ProtoWriter.WriteInt32(((int)12), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Base) { ProtoWriter.WriteInt32(((int)13), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubFace) { ProtoWriter.WriteInt32(((int)14), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubChest) { ProtoWriter.WriteInt32(((int)15), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubHips) { ProtoWriter.WriteInt32(((int)16), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubHand) { ProtoWriter.WriteInt32(((int)17), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubHead) { ProtoWriter.WriteInt32(((int)18), dest); }
        else if (value == Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubBackP) { ProtoWriter.WriteInt32(((int)19), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Accepts exactly 1 to 19. Every other key, zero included, throws.
    /// </summary>
    private static Solleren.Griffon.Network.EQUIPPED_CATEGORY Read(Solleren.Griffon.Network.EQUIPPED_CATEGORY value, ProtoReader source)
    {
        Solleren.Griffon.Network.EQUIPPED_CATEGORY result = default(Solleren.Griffon.Network.EQUIPPED_CATEGORY);
        int key = source.ReadInt32();
        if (key == 1) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Face; }
        else if (key == 2) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Hair; }
        else if (key == 3) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Head; }
        else if (key == 4) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Chest; }
        else if (key == 5) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Hips; }
        else if (key == 6) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Socks; }
        else if (key == 7) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Shoes; }
        else if (key == 8) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Hand; }
        else if (key == 9) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Back; }
        else if (key == 10) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Waist; }
        else if (key == 11) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Tie; }
        else if (key == 12) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Brush; }
        else if (key == 13) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_Base; }
        else if (key == 14) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubFace; }
        else if (key == 15) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubChest; }
        else if (key == 16) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubHips; }
        else if (key == 17) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubHand; }
        else if (key == 18) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubHead; }
        else if (key == 19) { result = Solleren.Griffon.Network.EQUIPPED_CATEGORY.EC_SubBackP; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.EQUIPPED_CATEGORY), key); }
;
        return result;
    }

    /// <summary>
    /// The only accepted member goes out as 0. Because that value is the protobuf default, peers
    /// that skip writing defaults will still decode to this member.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.CHARACTERISTIC value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        if (value == Solleren.Griffon.Network.CHARACTERISTIC.CHARACTERISTIC_CROSS)
        {
            ProtoWriter.WriteInt32(((int)0), dest);
        }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    private static Solleren.Griffon.Network.CHARACTERISTIC Read(Solleren.Griffon.Network.CHARACTERISTIC value, ProtoReader source)
    {
        Solleren.Griffon.Network.CHARACTERISTIC result = default(Solleren.Griffon.Network.CHARACTERISTIC);
        int key = source.ReadInt32();
        // Any nonzero key throws, so a trait added on the other side is rejected until it is
        // listed here.
        if (key == 0)
        {
            result = Solleren.Griffon.Network.CHARACTERISTIC.CHARACTERISTIC_CROSS;
        }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.CHARACTERISTIC), key); }
;
        return result;
    }

    /// <summary>
    /// Rarity tiers use spaced wire numbers (10, 13, 16, 20, 23 and so on up to 50) and not
    /// consecutive ones. For example, RARITY_SR goes out as 30 and RARITY_SR_PLUS as 33. The gaps
    /// leave room for new tiers without shifting existing numbers.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.RARITY value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        // RARITY_INVALID is still written as 0 and not refused, so an unset rarity makes it onto
        // the wire and reads back as itself.
        if (value == Solleren.Griffon.Network.RARITY.RARITY_INVALID) { ProtoWriter.WriteInt32(((int)0), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_N) { ProtoWriter.WriteInt32(((int)10), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_N_PLUS) { ProtoWriter.WriteInt32(((int)13), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_I) { ProtoWriter.WriteInt32(((int)16), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_I_PLUS) { ProtoWriter.WriteInt32(((int)20), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_R) { ProtoWriter.WriteInt32(((int)23), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_R_PLUS) { ProtoWriter.WriteInt32(((int)26), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_SR) { ProtoWriter.WriteInt32(((int)30), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_SR_PLUS) { ProtoWriter.WriteInt32(((int)33), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_SSR) { ProtoWriter.WriteInt32(((int)36), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_SSR_PLUS) { ProtoWriter.WriteInt32(((int)40), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_UR) { ProtoWriter.WriteInt32(((int)43), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_UR_PLUS) { ProtoWriter.WriteInt32(((int)46), dest); }
        else if (value == Solleren.Griffon.Network.RARITY.RARITY_MAX) { ProtoWriter.WriteInt32(((int)50), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    /// <summary>
    /// Only the exact numbers written above are accepted. A value that falls inside a gap, such as
    /// 31 between 30 and 33, throws and is not rounded to a nearby tier.
    /// </summary>
    private static Solleren.Griffon.Network.RARITY Read(Solleren.Griffon.Network.RARITY value, ProtoReader source)
    {
        Solleren.Griffon.Network.RARITY result = default(Solleren.Griffon.Network.RARITY);
        int key = source.ReadInt32();
        // Zero maps to RARITY_INVALID, so a missing or default field reads back as the invalid
        // tier and not as an error. Callers have to check for that tier themselves.
        if (key == 0) { result = Solleren.Griffon.Network.RARITY.RARITY_INVALID; }
        else if (key == 10) { result = Solleren.Griffon.Network.RARITY.RARITY_N; }
        else if (key == 13) { result = Solleren.Griffon.Network.RARITY.RARITY_N_PLUS; }
        else if (key == 16) { result = Solleren.Griffon.Network.RARITY.RARITY_I; }
        else if (key == 20) { result = Solleren.Griffon.Network.RARITY.RARITY_I_PLUS; }
        else if (key == 23) { result = Solleren.Griffon.Network.RARITY.RARITY_R; }
        else if (key == 26) { result = Solleren.Griffon.Network.RARITY.RARITY_R_PLUS; }
        else if (key == 30) { result = Solleren.Griffon.Network.RARITY.RARITY_SR; }
        else if (key == 33) { result = Solleren.Griffon.Network.RARITY.RARITY_SR_PLUS; }
        else if (key == 36) { result = Solleren.Griffon.Network.RARITY.RARITY_SSR; }
        else if (key == 40) { result = Solleren.Griffon.Network.RARITY.RARITY_SSR_PLUS; }
        else if (key == 43) { result = Solleren.Griffon.Network.RARITY.RARITY_UR; }
        else if (key == 46) { result = Solleren.Griffon.Network.RARITY.RARITY_UR_PLUS; }
        else if (key == 50) { result = Solleren.Griffon.Network.RARITY.RARITY_MAX; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.RARITY), key); }
;
        return result;
    }

    /// <summary>
    /// Attributes are numbered 0 to 7 in the order listed. ATTRIBUTE_NONE takes 0, the protobuf
    /// default, so "no attribute" costs nothing to encode as a default.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.ATTRIBUTE value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_NONE) { ProtoWriter.WriteInt32(((int)0), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_FIRE) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_WATER) { ProtoWriter.WriteInt32(((int)2), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_WOOD) { ProtoWriter.WriteInt32(((int)3), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_SOIL) { ProtoWriter.WriteInt32(((int)4), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_GOLD) { ProtoWriter.WriteInt32(((int)5), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_LUNAR) { ProtoWriter.WriteInt32(((int)6), dest); }
        else if (value == Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_SUN) { ProtoWriter.WriteInt32(((int)7), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    private static Solleren.Griffon.Network.ATTRIBUTE Read(Solleren.Griffon.Network.ATTRIBUTE value, ProtoReader source)
    {
        Solleren.Griffon.Network.ATTRIBUTE result = default(Solleren.Griffon.Network.ATTRIBUTE);
        int key = source.ReadInt32();
        // Keys outside 0 to 7 throw, so an attribute added only on the sending side breaks
        // decoding of the whole message and is not dropped.
        if (key == 0) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_NONE; }
        else if (key == 1) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_FIRE; }
        else if (key == 2) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_WATER; }
        else if (key == 3) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_WOOD; }
        else if (key == 4) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_SOIL; }
        else if (key == 5) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_GOLD; }
        else if (key == 6) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_LUNAR; }
        else if (key == 7) { result = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_SUN; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.ATTRIBUTE), key); }
;
        return result;
    }

    /// <summary>
    /// Display options are numbered 0 to 2. NO_ADD_PARAMS takes 0, so a default-valued field means
    /// no extra parameters.
    /// </summary>
    private static void Write(Solleren.Griffon.Network.DISP_PARAM_TYPE value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        if (value == Solleren.Griffon.Network.DISP_PARAM_TYPE.NO_ADD_PARAMS) { ProtoWriter.WriteInt32(((int)0), dest); }
        else if (value == Solleren.Griffon.Network.DISP_PARAM_TYPE.HEAD_ROT) { ProtoWriter.WriteInt32(((int)1), dest); }
        else if (value == Solleren.Griffon.Network.DISP_PARAM_TYPE.CHEST_ROT) { ProtoWriter.WriteInt32(((int)2), dest); }
        else { ProtoWriter.ThrowEnumException(dest, value); }
;
    }
    private static Solleren.Griffon.Network.DISP_PARAM_TYPE Read(Solleren.Griffon.Network.DISP_PARAM_TYPE value, ProtoReader source)
    {
        Solleren.Griffon.Network.DISP_PARAM_TYPE result = default(Solleren.Griffon.Network.DISP_PARAM_TYPE);
        int key = source.ReadInt32();
        // Only 0, 1 and 2 are accepted. A higher key throws.
        if (key == 0) { result = Solleren.Griffon.Network.DISP_PARAM_TYPE.NO_ADD_PARAMS; }
        else if (key == 1) { result = Solleren.Griffon.Network.DISP_PARAM_TYPE.HEAD_ROT; }
        else if (key == 2) { result = Solleren.Griffon.Network.DISP_PARAM_TYPE.CHEST_ROT; }
        else { source.ThrowEnumException(typeof(Solleren.Griffon.Network.DISP_PARAM_TYPE), key); }
;
        return result;
    }

    /// <summary>
    /// Writes one map entry as a small message: the key in field 1 and the table entry in field 2.
    /// </summary>
    private static void Write(KeyValuePair<int, GriffonData.ExchangeContentTableInfo> kv, ProtoWriter dest)
    {
        int key = kv.Key;
        // The key is always written, even when it is 0, so every entry carries its key explicitly.
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        ProtoWriter.WriteInt32(key, dest);
        var value = kv.Value;
        // A null value writes no field 2 at all. The entry then holds just its key, and the
        // reading side sees the value as absent.
        if (null != value)
        {
            // Field 2 is length-delimited because the entry is a nested message. Its length is
            // only known after the body has been written.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem must wrap exactly the nested body. EndSubItem uses the
            // token to fill in the length prefix, so an early return or a skipped EndSubItem
            // between them leaves the writer in an inconsistent state.
            SubItemToken st = ProtoWriter.StartSubItem(value, dest);
            // Writes the entry's own fields inside the sub-item, so their headers are nested under
            // field 2 and not mixed with the map entry's key.
            Write(value, dest);
            ProtoWriter.EndSubItem(st, dest);
        }
    }
}
