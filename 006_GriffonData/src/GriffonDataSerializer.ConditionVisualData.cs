/*
 * Protocol-buffer encoding and decoding for two data records, written as static members of a
 * TypeModel subclass. One Write method turns a BattleRankData into tagged varint fields and leaves
 * out any field whose value is zero. The Read methods walk the field headers of a message in a
 * loop, create the target object lazily the first time they see a field, assign each known field
 * by number and skip unknown ones. Enum fields are converted from their wire integers through
 * explicit switch tables that throw on any unlisted value. A repeated integer field accepts both
 * packed and unpacked encodings and appends the values to the array already held by the object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, NRT, NU5105
#region Designer generated code

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Writes the three integer fields of a BattleRankData in field-number order. Because each
    /// field is written only when it is non-zero, a zero value produces no bytes, and the matching
    /// Read leaves that member at whatever value it already has. For example, potential 0,
    /// minTotalPower 150 and maxTotalPower 0 produce only field 2: the tag byte 0x10 (field 2
    /// shifted left three bits, wire type 0), then the varint 150 as the two bytes 0x96 0x01.
    /// </summary>
    private static void Write(global::GriffonData.BattleRankData obj, ProtoWriter writer)
    {
        // The type check is exact, so any derived runtime type is rejected by
        // ThrowUnexpectedSubtype before anything is written. obj must not be null, because calling
        // GetType on a null reference throws before the check can run.
        if (obj.GetType() != typeof(global::GriffonData.BattleRankData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.BattleRankData), obj.GetType());
        // The single local val is reused for all three fields because all of them are int; the
        // same compare-then-write pattern follows for fields 2 and 3.
        var val = obj.potential;
        if (val != default(int))
        {
            // The field header has to be written before its payload. Variant is the wire type the
            // reader expects for these int fields.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // WriteInt32 with a Variant header encodes a negative value as a full ten-byte varint,
            // so negative powers cost far more space than small positive ones.
            ProtoWriter.WriteInt32(val, writer);
        }
        // Field 2 follows the same rule: a zero minTotalPower is omitted entirely rather than
        // encoded.
        val = obj.minTotalPower;
        if (val != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
        }
        // Field 3 follows the same rule; nothing here checks that maxTotalPower is at least
        // minTotalPower.
        val = obj.maxTotalPower;
        if (val != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
        }
    }
    /// <summary>
    /// Decodes a BattleRankData into obj, or into a new instance when obj is null. Fields present
    /// in the stream overwrite the matching members, and members whose fields are absent keep their
    /// previous values, so passing an existing object merges the stream into it. The result is
    /// never null.
    /// </summary>
    private static global::GriffonData.BattleRankData Read(global::GriffonData.BattleRankData obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns a positive field number for each field. The loop ends when it
        // returns zero or less, which marks the end of the message or sub-message.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created on the first field seen and registered with the
                    // reader through NoteObject before any member is assigned. Each case repeats
                    // the null check because fields may arrive in any order.
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.BattleRankData(), reader);
                    obj.potential = reader.ReadInt32();
                    break;
                case 2:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.BattleRankData(), reader);
                    obj.minTotalPower = reader.ReadInt32();
                    break;
                case 3:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.BattleRankData(), reader);
                    obj.maxTotalPower = reader.ReadInt32();
                    break;
                // Unknown field numbers are skipped rather than rejected, so data that carries
                // extra fields still loads, and the object is still created.
                default:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.BattleRankData(), reader);
                    reader.SkipField();
                    break;
            }
        }
        // An empty message never enters the loop body, so this line supplies a new instance with
        // default values.
        if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.BattleRankData(), reader);
        return obj;
    }
    /// <summary>
    /// Decodes a ConditionVisualData using the same lazy-creation, merge and skip-unknown rules as
    /// the BattleRankData reader. Fields 1, 8, 9 and 10 are enums checked against fixed tables.
    /// Fields 2 to 4 are strings, fields 5 and 6 are plain integers, and field 7 is a repeated
    /// integer list that accumulates.
    /// </summary>
    private static global::GriffonData.ConditionVisualData Read(global::GriffonData.ConditionVisualData obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // tmp holds the raw enum value read from the wire for the switch cases. In field 7 it
            // holds the current field number instead.
            int tmp;
            string str;
            switch (num)
            {
                case 1:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // The wire values 0 to 110 map one-to-one, in order, onto ConditionAction
                    // members. Any other integer, including a negative one or 111 and above,
                    // reaches the default case and throws. A ConditionAction member added without
                    // a new case here makes data that contains it fail to load.
                    switch (tmp = reader.ReadInt32())
                    {
                        case 0: obj.id = global::ConditionAction.NONE; break;
                        case 1: obj.id = global::ConditionAction.SWOON_LEVEL1; break;
                        case 2: obj.id = global::ConditionAction.SWOON_LEVEL2; break;
                        case 3: obj.id = global::ConditionAction.PARALYSIS; break;
                        case 4: obj.id = global::ConditionAction.ELECTRIC_SHOCK; break;
                        case 5: obj.id = global::ConditionAction.FEAR; break;
                        case 6: obj.id = global::ConditionAction.FREEZE; break;
                        case 7: obj.id = global::ConditionAction.SLEEP; break;
                        case 8: obj.id = global::ConditionAction.FAINTING; break;
                        case 9: obj.id = global::ConditionAction.CHARM; break;
                        case 10: obj.id = global::ConditionAction.RAGE; break;
                        case 11: obj.id = global::ConditionAction.SLOW; break;
                        case 12: obj.id = global::ConditionAction.BLIND; break;
                        case 13: obj.id = global::ConditionAction.CONFUSION; break;
                        case 14: obj.id = global::ConditionAction.STONE; break;
                        case 15: obj.id = global::ConditionAction.SILENCE; break;
                        case 16: obj.id = global::ConditionAction.PHYSICS_ATTACK; break;
                        case 17: obj.id = global::ConditionAction.PHYSICS_ATTACK_INVALID_BUILDING; break;
                        case 18: obj.id = global::ConditionAction.PHYSICS_ATTACK_TO_MOB; break;
                        case 19: obj.id = global::ConditionAction.PHYSICS_ATTACK_TO_EXCEPT_MOB; break;
                        case 20: obj.id = global::ConditionAction.PHYSICS_DEFENCE; break;
                        case 21: obj.id = global::ConditionAction.PHYSICAL_ABSORPTION; break;
                        case 22: obj.id = global::ConditionAction.MAGICAL_ATTACK; break;
                        case 23: obj.id = global::ConditionAction.MAGICAL_ATTACK_INVALID_BUILDING; break;
                        case 24: obj.id = global::ConditionAction.MAGICAL_ATTACK_TO_MOB; break;
                        case 25: obj.id = global::ConditionAction.MAGICAL_ATTACK_TO_EXCEPT_MOB; break;
                        case 26: obj.id = global::ConditionAction.MAGICAL_DEFENCE; break;
                        case 27: obj.id = global::ConditionAction.MAGICAL_ABSORPTION; break;
                        case 28: obj.id = global::ConditionAction.ATTRIBUTE_ABSORPTION; break;
                        case 29: obj.id = global::ConditionAction.MOVE_SPEED; break;
                        case 30: obj.id = global::ConditionAction.PHYSICAL_INVALIDITY; break;
                        case 31: obj.id = global::ConditionAction.MAGICAL_INVALIDITY; break;
                        case 32: obj.id = global::ConditionAction.ATTRIBUTE_INVALIDITY; break;
                        case 33: obj.id = global::ConditionAction.POISON; break;
                        case 34: obj.id = global::ConditionAction.DEADLY_POISON; break;
                        case 35: obj.id = global::ConditionAction.HIDE; break;
                        case 36: obj.id = global::ConditionAction.INVINCIBLE; break;
                        case 37: obj.id = global::ConditionAction.BIND; break;
                        case 38: obj.id = global::ConditionAction.CANT_TOUCH; break;
                        case 39: obj.id = global::ConditionAction.SUPER_ARMOR; break;
                        case 40: obj.id = global::ConditionAction.GUARD; break;
                        case 41: obj.id = global::ConditionAction.CANT_HIT; break;
                        case 42: obj.id = global::ConditionAction.RECOVER; break;
                        case 43: obj.id = global::ConditionAction.FIRE_DEFENCE; break;
                        case 44: obj.id = global::ConditionAction.WATER_DEFENCE; break;
                        case 45: obj.id = global::ConditionAction.WIND_DEFENCE; break;
                        case 46: obj.id = global::ConditionAction.EARTH_DEFENCE; break;
                        case 47: obj.id = global::ConditionAction.LIGHT_DEFENCE; break;
                        case 48: obj.id = global::ConditionAction.DARK_DEFENCE; break;
                        case 49: obj.id = global::ConditionAction.MAGIC_INVALID; break;
                        case 50: obj.id = global::ConditionAction.RATE_HIT; break;
                        case 51: obj.id = global::ConditionAction.RATE_HIT_INVALID_BUILDING; break;
                        case 52: obj.id = global::ConditionAction.RATE_EVASION; break;
                        case 53: obj.id = global::ConditionAction.FIRE_ATTACK; break;
                        case 54: obj.id = global::ConditionAction.WATER_ATTACK; break;
                        case 55: obj.id = global::ConditionAction.WIND_ATTACK; break;
                        case 56: obj.id = global::ConditionAction.EARTH_ATTACK; break;
                        case 57: obj.id = global::ConditionAction.LIGHT_ATTACK; break;
                        case 58: obj.id = global::ConditionAction.DARK_ATTACK; break;
                        case 59: obj.id = global::ConditionAction.KNOCKBACK; break;
                        case 60: obj.id = global::ConditionAction.BLOW_OFF_0; break;
                        case 61: obj.id = global::ConditionAction.BLOW_OFF_30; break;
                        case 62: obj.id = global::ConditionAction.BLOW_OFF_60; break;
                        case 63: obj.id = global::ConditionAction.BLOW_OFF_90; break;
                        case 64: obj.id = global::ConditionAction.BLOW_OFF_BACK; break;
                        case 65: obj.id = global::ConditionAction.BLOW_OFF_WEAK_0; break;
                        case 66: obj.id = global::ConditionAction.BLOW_OFF_WEAK_30; break;
                        case 67: obj.id = global::ConditionAction.BLOW_OFF_WEAK_60; break;
                        case 68: obj.id = global::ConditionAction.BLOW_OFF_WEAK_90; break;
                        case 69: obj.id = global::ConditionAction.KNOCKBACK_FAINT_LV1; break;
                        case 70: obj.id = global::ConditionAction.KNOCKBACK_FAINT_LV2; break;
                        case 71: obj.id = global::ConditionAction.KNOCKBACK_FAINT_LV3; break;
                        case 72: obj.id = global::ConditionAction.ACTIVE_SUPER_ARMOR; break;
                        case 73: obj.id = global::ConditionAction.RECOVERY_HP; break;
                        case 74: obj.id = global::ConditionAction.RECOVERY_CONDITION; break;
                        case 75: obj.id = global::ConditionAction.RECOVERY_COOL_TIME; break;
                        case 76: obj.id = global::ConditionAction.PULL_IN; break;
                        case 77: obj.id = global::ConditionAction.FORTRESS; break;
                        case 78: obj.id = global::ConditionAction.GRAVITATE; break;
                        case 79: obj.id = global::ConditionAction.RATE_STRENGTH; break;
                        case 80: obj.id = global::ConditionAction.RATE_M_ATTACK; break;
                        case 81: obj.id = global::ConditionAction.RATE_VITALITY; break;
                        case 82: obj.id = global::ConditionAction.RATE_M_DEFENCE; break;
                        case 83: obj.id = global::ConditionAction.RATE_DEXTERITY; break;
                        case 84: obj.id = global::ConditionAction.RATE_AGILITY; break;
                        case 85: obj.id = global::ConditionAction.PHYSICAL_DAMAGE_REDUCE; break;
                        case 86: obj.id = global::ConditionAction.MAGICAL_DAMAGE_REDUCE; break;
                        case 87: obj.id = global::ConditionAction.BUILDING_DAMAGE_REDUCE; break;
                        case 88: obj.id = global::ConditionAction.ABLAZE; break;
                        case 89: obj.id = global::ConditionAction.WEAK_ATTRIBUTE_PROBABILITY_REDUCE; break;
                        case 90: obj.id = global::ConditionAction.DAMAGE_FIRE; break;
                        case 91: obj.id = global::ConditionAction.ENDURANCE; break;
                        case 92: obj.id = global::ConditionAction.BREAK_STACK; break;
                        case 93: obj.id = global::ConditionAction.RAGE_STACK; break;
                        case 94: obj.id = global::ConditionAction.SENTENCE_OF_DEATH; break;
                        case 95: obj.id = global::ConditionAction.SHORTENING_COOL_TIME; break;
                        case 96: obj.id = global::ConditionAction.REGENERATION_HP; break;
                        case 97: obj.id = global::ConditionAction.CHARACTER_THROUGH; break;
                        case 98: obj.id = global::ConditionAction.STANDBY_ENDURANCE; break;
                        case 99: obj.id = global::ConditionAction.INVINCIBLE_VANISHED; break;
                        case 100: obj.id = global::ConditionAction.CLUTCH_RELEASE; break;
                        case 101: obj.id = global::ConditionAction.SWALLOW_RELEASE; break;
                        case 102: obj.id = global::ConditionAction.EXTERNAL_VERTICAL_FORCE; break;
                        case 103: obj.id = global::ConditionAction.EXTERNAL_HORIZONTAL_FORCE; break;
                        case 104: obj.id = global::ConditionAction.FIRE_RESISTANCE; break;
                        case 105: obj.id = global::ConditionAction.EARTH_RESISTANCE; break;
                        case 106: obj.id = global::ConditionAction.WATER_RESISTANCE; break;
                        case 107: obj.id = global::ConditionAction.WIND_RESISTANCE; break;
                        case 108: obj.id = global::ConditionAction.LIGHT_RESISTANCE; break;
                        case 109: obj.id = global::ConditionAction.DARK_RESISTANCE; break;
                        // Value 110 is read as MAX and accepted like any other member.
                        case 110: obj.id = global::ConditionAction.MAX; break;
                        // The raw integer is passed to the exception so the failure reports which
                        // value was not recognised. The throw ends the read, so the object is not
                        // returned.
                        default: reader.ThrowEnumException(typeof(global::ConditionAction), tmp); break;
                    }
                    break;
                case 2:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // The string is assigned only when ReadString returns non-null; otherwise
                    // iconName keeps its current value.
                    str = reader.ReadString();
                    if (str != null) obj.iconName = str;
                    break;
                case 3:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // Same rule for iconName2: a null result leaves the existing value in place.
                    str = reader.ReadString();
                    if (str != null) obj.iconName2 = str;
                    break;
                case 4:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // Same rule for nameSideIconName.
                    str = reader.ReadString();
                    if (str != null) obj.nameSideIconName = str;
                    break;
                case 5:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // faintEffectId is stored as read, with no range or existence check.
                    obj.faintEffectId = reader.ReadInt32();
                    break;
                case 6:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // fixedEffectId is stored as read, with no range or existence check.
                    obj.fixedEffectId = reader.ReadInt32();
                    break;
                case 7:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    {
                        // New values are appended after the array the object already holds, not
                        // put in its place, so repeated occurrences of field 7 accumulate. For
                        // example, an existing array [4, 5] followed by a block holding 7 and 9
                        // becomes [4, 5, 7, 9].
                        int[] oldArr = obj.switchableEffectID;
                        int oldArrLength = oldArr is null ? 0 : oldArr.Length;
                        List<int> newArr = new List<int>();
                        // WireType String here means the packed form: one length-delimited block
                        // that holds several varints in a row.
                        if (reader.WireType == WireType.String)
                        {
                            // StartSubItem limits reading to the block's length, and the returned
                            // token must be passed to EndSubItem so the reader returns to the
                            // enclosing message. HasSubValue stops the inner loop at the end of
                            // the block.
                            SubItemToken subToken = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader)) newArr.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(subToken, reader);
                        }
                        else
                        {
                            // In the unpacked form each element carries its own header.
                            // TryReadFieldHeader consumes the next header only when it has this
                            // same field number, so a run of consecutive elements is read in one
                            // pass. An element that appears later, after other fields, comes back
                            // through the outer loop and is appended as well.
                            tmp = reader.FieldNumber;
                            do newArr.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(tmp));
                        }
                        // Array.Resize allocates an array of the combined length and copies the
                        // old elements into it; when oldArr is null it creates a new array. For
                        // example, oldArrLength 2 with 2 new values gives length 4, and CopyTo
                        // then writes the new values starting at index 2.
                        global::System.Array.Resize(ref oldArr, oldArrLength + newArr.Count);
                        newArr.CopyTo(oldArr, oldArrLength);
                        // The resized array is assigned back to the member, because Resize works
                        // on the local reference and may point it at a new array.
                        obj.switchableEffectID = oldArr;
                    }
                    break;
                case 8:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // The ACTION_ID wire values are sparse: only the listed integers are valid.
                    // For example, 3 falls through to the default case and throws, while 790 maps
                    // to DEATH_SP.
                    switch (tmp = reader.ReadInt32())
                    {
                        case 0: obj.startAction = global::ACTION_ID.IDLE; break;
                        case 2: obj.startAction = global::ACTION_ID.FREE; break;
                        case 5: obj.startAction = global::ACTION_ID.CHARGE; break;
                        case 7: obj.startAction = global::ACTION_ID.FLY; break;
                        case 8: obj.startAction = global::ACTION_ID.FLY2; break;
                        case 9: obj.startAction = global::ACTION_ID.CHAT_IDLE; break;
                        case 10: obj.startAction = global::ACTION_ID.MOVE; break;
                        case 15: obj.startAction = global::ACTION_ID.CHARGE_MOVE; break;
                        case 17: obj.startAction = global::ACTION_ID.FLY_MOVE; break;
                        case 19: obj.startAction = global::ACTION_ID.CHAT_MOVE; break;
                        case 20: obj.startAction = global::ACTION_ID.MOVE_L; break;
                        case 30: obj.startAction = global::ACTION_ID.MOVE_R; break;
                        case 40: obj.startAction = global::ACTION_ID.MOVE_B; break;
                        case 50: obj.startAction = global::ACTION_ID.DASH; break;
                        case 57: obj.startAction = global::ACTION_ID.FLY_DASH; break;
                        case 60: obj.startAction = global::ACTION_ID.DMG_F; break;
                        case 61: obj.startAction = global::ACTION_ID.DMG_B; break;
                        case 62: obj.startAction = global::ACTION_ID.HOLD_LOOP; break;
                        case 70: obj.startAction = global::ACTION_ID.DOWN_ST; break;
                        case 71: obj.startAction = global::ACTION_ID.DOWN_LP; break;
                        case 72: obj.startAction = global::ACTION_ID.DOWN_ED; break;
                        case 73: obj.startAction = global::ACTION_ID.DOWN_ST_LP; break;
                        case 80: obj.startAction = global::ACTION_ID.KNOCK_ST; break;
                        case 81: obj.startAction = global::ACTION_ID.KNOCK_LP; break;
                        case 82: obj.startAction = global::ACTION_ID.KNOCK_ED; break;
                        case 90: obj.startAction = global::ACTION_ID.DEATH_ST; break;
                        case 91: obj.startAction = global::ACTION_ID.DEATH_LP; break;
                        case 790: obj.startAction = global::ACTION_ID.DEATH_SP; break;
                        // Value 100 maps to TIRED01 and is accepted like any other
                        // action.
                        case 100: obj.startAction = global::ACTION_ID.TIRED01; break;
                        case 110: obj.startAction = global::ACTION_ID.TIRED02_ST; break;
                        case 111: obj.startAction = global::ACTION_ID.TIRED02_LP; break;
                        case 112: obj.startAction = global::ACTION_ID.TIRED02_ED; break;
                        case 120: obj.startAction = global::ACTION_ID.ADVENT; break;
                        case 200: obj.startAction = global::ACTION_ID.AT01; break;
                        case 201: obj.startAction = global::ACTION_ID.AT02; break;
                        case 202: obj.startAction = global::ACTION_ID.AT03; break;
                        case 210: obj.startAction = global::ACTION_ID.SP01; break;
                        case 211: obj.startAction = global::ACTION_ID.SP02; break;
                        case 212: obj.startAction = global::ACTION_ID.SP03; break;
                        // An unlisted action value stops the read with an enum exception that
                        // names ACTION_ID and carries the raw value.
                        default: reader.ThrowEnumException(typeof(global::ACTION_ID), tmp); break;
                    }
                    break;
                case 9:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // loopAction uses the same value table as startAction and endAction. A change
                    // to ACTION_ID needs the matching case in all three switches, or one of the
                    // fields rejects values the others accept.
                    switch (tmp = reader.ReadInt32())
                    {
                        case 0: obj.loopAction = global::ACTION_ID.IDLE; break;
                        case 2: obj.loopAction = global::ACTION_ID.FREE; break;
                        case 5: obj.loopAction = global::ACTION_ID.CHARGE; break;
                        case 7: obj.loopAction = global::ACTION_ID.FLY; break;
                        case 8: obj.loopAction = global::ACTION_ID.FLY2; break;
                        case 9: obj.loopAction = global::ACTION_ID.CHAT_IDLE; break;
                        case 10: obj.loopAction = global::ACTION_ID.MOVE; break;
                        case 15: obj.loopAction = global::ACTION_ID.CHARGE_MOVE; break;
                        case 17: obj.loopAction = global::ACTION_ID.FLY_MOVE; break;
                        case 19: obj.loopAction = global::ACTION_ID.CHAT_MOVE; break;
                        case 20: obj.loopAction = global::ACTION_ID.MOVE_L; break;
                        case 30: obj.loopAction = global::ACTION_ID.MOVE_R; break;
                        case 40: obj.loopAction = global::ACTION_ID.MOVE_B; break;
                        case 50: obj.loopAction = global::ACTION_ID.DASH; break;
                        case 57: obj.loopAction = global::ACTION_ID.FLY_DASH; break;
                        case 60: obj.loopAction = global::ACTION_ID.DMG_F; break;
                        case 61: obj.loopAction = global::ACTION_ID.DMG_B; break;
                        case 62: obj.loopAction = global::ACTION_ID.HOLD_LOOP; break;
                        case 70: obj.loopAction = global::ACTION_ID.DOWN_ST; break;
                        case 71: obj.loopAction = global::ACTION_ID.DOWN_LP; break;
                        case 72: obj.loopAction = global::ACTION_ID.DOWN_ED; break;
                        case 73: obj.loopAction = global::ACTION_ID.DOWN_ST_LP; break;
                        case 80: obj.loopAction = global::ACTION_ID.KNOCK_ST; break;
                        case 81: obj.loopAction = global::ACTION_ID.KNOCK_LP; break;
                        case 82: obj.loopAction = global::ACTION_ID.KNOCK_ED; break;
                        case 90: obj.loopAction = global::ACTION_ID.DEATH_ST; break;
                        case 91: obj.loopAction = global::ACTION_ID.DEATH_LP; break;
                        case 790: obj.loopAction = global::ACTION_ID.DEATH_SP; break;
                        case 100: obj.loopAction = global::ACTION_ID.TIRED01; break;
                        case 110: obj.loopAction = global::ACTION_ID.TIRED02_ST; break;
                        case 111: obj.loopAction = global::ACTION_ID.TIRED02_LP; break;
                        case 112: obj.loopAction = global::ACTION_ID.TIRED02_ED; break;
                        case 120: obj.loopAction = global::ACTION_ID.ADVENT; break;
                        case 200: obj.loopAction = global::ACTION_ID.AT01; break;
                        case 201: obj.loopAction = global::ACTION_ID.AT02; break;
                        case 202: obj.loopAction = global::ACTION_ID.AT03; break;
                        case 210: obj.loopAction = global::ACTION_ID.SP01; break;
                        case 211: obj.loopAction = global::ACTION_ID.SP02; break;
                        case 212: obj.loopAction = global::ACTION_ID.SP03; break;
                        // As for startAction, an unlisted value throws here and the object is not
                        // returned.
                        default: reader.ThrowEnumException(typeof(global::ACTION_ID), tmp); break;
                    }
                    break;
                case 10:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // endAction is decoded from the same table; an unlisted value again ends the
                    // read through the default case.
                    switch (tmp = reader.ReadInt32())
                    {
                        case 0: obj.endAction = global::ACTION_ID.IDLE; break;
                        case 2: obj.endAction = global::ACTION_ID.FREE; break;
                        case 5: obj.endAction = global::ACTION_ID.CHARGE; break;
                        case 7: obj.endAction = global::ACTION_ID.FLY; break;
                        case 8: obj.endAction = global::ACTION_ID.FLY2; break;
                        case 9: obj.endAction = global::ACTION_ID.CHAT_IDLE; break;
                        case 10: obj.endAction = global::ACTION_ID.MOVE; break;
                        case 15: obj.endAction = global::ACTION_ID.CHARGE_MOVE; break;
                        case 17: obj.endAction = global::ACTION_ID.FLY_MOVE; break;
                        case 19: obj.endAction = global::ACTION_ID.CHAT_MOVE; break;
                        case 20: obj.endAction = global::ACTION_ID.MOVE_L; break;
                        case 30: obj.endAction = global::ACTION_ID.MOVE_R; break;
                        case 40: obj.endAction = global::ACTION_ID.MOVE_B; break;
                        case 50: obj.endAction = global::ACTION_ID.DASH; break;
                        case 57: obj.endAction = global::ACTION_ID.FLY_DASH; break;
                        case 60: obj.endAction = global::ACTION_ID.DMG_F; break;
                        case 61: obj.endAction = global::ACTION_ID.DMG_B; break;
                        case 62: obj.endAction = global::ACTION_ID.HOLD_LOOP; break;
                        case 70: obj.endAction = global::ACTION_ID.DOWN_ST; break;
                        case 71: obj.endAction = global::ACTION_ID.DOWN_LP; break;
                        case 72: obj.endAction = global::ACTION_ID.DOWN_ED; break;
                        case 73: obj.endAction = global::ACTION_ID.DOWN_ST_LP; break;
                        case 80: obj.endAction = global::ACTION_ID.KNOCK_ST; break;
                        case 81: obj.endAction = global::ACTION_ID.KNOCK_LP; break;
                        case 82: obj.endAction = global::ACTION_ID.KNOCK_ED; break;
                        case 90: obj.endAction = global::ACTION_ID.DEATH_ST; break;
                        case 91: obj.endAction = global::ACTION_ID.DEATH_LP; break;
                        case 790: obj.endAction = global::ACTION_ID.DEATH_SP; break;
                        case 100: obj.endAction = global::ACTION_ID.TIRED01; break;
                        case 110: obj.endAction = global::ACTION_ID.TIRED02_ST; break;
                        case 111: obj.endAction = global::ACTION_ID.TIRED02_LP; break;
                        case 112: obj.endAction = global::ACTION_ID.TIRED02_ED; break;
                        case 120: obj.endAction = global::ACTION_ID.ADVENT; break;
                        case 200: obj.endAction = global::ACTION_ID.AT01; break;
                        case 201: obj.endAction = global::ACTION_ID.AT02; break;
                        case 202: obj.endAction = global::ACTION_ID.AT03; break;
                        case 210: obj.endAction = global::ACTION_ID.SP01; break;
                        case 211: obj.endAction = global::ACTION_ID.SP02; break;
                        case 212: obj.endAction = global::ACTION_ID.SP03; break;
                        default: reader.ThrowEnumException(typeof(global::ACTION_ID), tmp); break;
                    }
                    break;
                // Field numbers above 10 are skipped, and the object is still created so the
                // caller receives an instance.
                default:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    reader.SkipField();
                    break;
            }
        }
        // An empty message still yields a new ConditionVisualData with default members, so callers
        // never receive null from this method.
        if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
        return obj;
    }
}

#endregion
