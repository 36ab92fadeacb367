using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, NRT, NU5105
#region Designer generated code

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Serializes one BattleRankData as protobuf fields 1 to 3, each a varint. A field equal to
    /// zero is left out of the output, so a reader sees a missing field and a zero as the same
    /// thing.
    /// </summary>
    private static void Write(global::GriffonData.BattleRankData obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance would carry members this writer
        // never emits, so it throws instead of silently dropping them.
        if (obj.GetType() != typeof(global::GriffonData.BattleRankData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.BattleRankData), obj.GetType());
        var val = obj.potential;
        // Zero is the proto default and is not written. A rank whose potential is 0 therefore
        // produces no bytes for field 1.
        if (val != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
            // WriteInt32 with a Varint header encodes a negative value as a full ten-byte varint,
            // so negative powers cost far more space than small positive ones.
            ProtoWriter.WriteInt32(val, writer);
        }
        val = obj.minTotalPower;
        if (val != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteInt32(val, writer);
        }
        val = obj.maxTotalPower;
        if (val != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
            ProtoWriter.WriteInt32(val, writer);
        }
    }
    /// <summary>
    /// Reads a BattleRankData, filling the given instance or creating one when obj is null. Fields
    /// absent from the stream keep whatever value the instance already had.
    /// </summary>
    private static global::GriffonData.BattleRankData Read(global::GriffonData.BattleRankData obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero or less at the end of this message, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created lazily on the first field and registered with
                    // NoteObject so the reader can track it as soon as it exists.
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
                // Unknown field numbers are skipped rather than rejected, so data written with
                // extra fields still loads.
                default:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.BattleRankData(), reader);
                    reader.SkipField();
                    break;
            }
        }
        // An empty message still yields a new instance with default values, never null.
        if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.BattleRankData(), reader);
        return obj;
    }
    /// <summary>
    /// Reads a ConditionVisualData field by field, filling the given instance or a new one. Enum
    /// fields must hold one of the listed numbers, or reading fails.
    /// </summary>
    private static global::GriffonData.ConditionVisualData Read(global::GriffonData.ConditionVisualData obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int tmp;
            string str;
            switch (num)
            {
                case 1:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // Each known number maps to one ConditionAction member. Any other value,
                    // including a negative one, goes to ThrowEnumException and aborts the read.
                    switch (tmp = reader.ReadInt32())
                    {
                        // The mapping from wire numbers to members is fixed. Renumbering a case or
                        // reusing a number changes what existing data decodes to.
                        case 0: obj.id = global::ConditionAction.None; break;
                        case 1: obj.id = global::ConditionAction.DAMAGE; break;
                        case 2: obj.id = global::ConditionAction.RECOVERY; break;
                        case 3: obj.id = global::ConditionAction.REGENE; break;
                        case 4: obj.id = global::ConditionAction.POISON; break;
                        case 5: obj.id = global::ConditionAction.STIGMA; break;
                        case 6: obj.id = global::ConditionAction.JAM; break;
                        case 7: obj.id = global::ConditionAction.STUN; break;
                        case 8: obj.id = global::ConditionAction.CURSE; break;
                        case 9: obj.id = global::ConditionAction.DOWN; break;
                        case 10: obj.id = global::ConditionAction.BURN; break;
                        case 11: obj.id = global::ConditionAction.FROZEN; break;
                        case 12: obj.id = global::ConditionAction.PART_BREAK; break;
                        case 13: obj.id = global::ConditionAction.BOUND; break;
                        case 14: obj.id = global::ConditionAction.CHARGE; break;
                        case 15: obj.id = global::ConditionAction.TABOO; break;
                        case 16: obj.id = global::ConditionAction.STIGMA_SPREAD; break;
                        case 17: obj.id = global::ConditionAction.SLEEP; break;
                        case 18: obj.id = global::ConditionAction.BIND_GAUGE; break;
                        case 19: obj.id = global::ConditionAction.P_STIGMA; break;
                        case 20: obj.id = global::ConditionAction.ASSIST_RAND_ATK; break;
                        case 21: obj.id = global::ConditionAction.ASSIST_ATKUP; break;
                        case 22: obj.id = global::ConditionAction.ASSIST_DEFUP; break;
                        case 23: obj.id = global::ConditionAction.ASSIST_HPUP; break;
                        case 24: obj.id = global::ConditionAction.ASSIST_TIMSUP; break;
                        case 25: obj.id = global::ConditionAction.ASSIST_STIGMA; break;
                        case 26: obj.id = global::ConditionAction.ASSIST_STICK; break;
                        case 27: obj.id = global::ConditionAction.ASSIST_TAUNT; break;
                        case 28: obj.id = global::ConditionAction.ASSIST_REGENE; break;
                        case 29: obj.id = global::ConditionAction.ASSIST_DAMAGE_UP; break;
                        case 30: obj.id = global::ConditionAction.ASSIST_REDUCE; break;
                        case 31: obj.id = global::ConditionAction.ASSIST_HOST_REGENE; break;
                        case 32: obj.id = global::ConditionAction.ASSIST_SPEED; break;
                        case 33: obj.id = global::ConditionAction.ASSIST_OVERKILL_GUARD; break;
                        case 34: obj.id = global::ConditionAction.ASSIST_DAMAGE_TRUE_SLAYER; break;
                        case 35: obj.id = global::ConditionAction.ASSIST_COUNT_SPUP; break;
                        case 36: obj.id = global::ConditionAction.ASSIST_FORCES_SKILL_TO_USE_ATK_ACT; break;
                        case 37: obj.id = global::ConditionAction.ASSIST_SKILL_CHARGE_RESTRICTIONS; break;
                        case 38: obj.id = global::ConditionAction.ASSIST_SACRIFICE; break;
                        case 39: obj.id = global::ConditionAction.ASSIST_ALT_CHASE_DAMAGE; break;
                        case 40: obj.id = global::ConditionAction.ASSIST_SERIAL; break;
                        case 41: obj.id = global::ConditionAction.ASSIST_STRENGTHEN_HP_STATUE; break;
                        case 42: obj.id = global::ConditionAction.ASSIST_SERIAL_CUT_IN; break;
                        case 43: obj.id = global::ConditionAction.ASSIST_SKILL_COOL_TIME_BOOST; break;
                        case 44: obj.id = global::ConditionAction.ASSIST_SKILL_COOL_TIME_BOOST_FIXED; break;
                        case 45: obj.id = global::ConditionAction.ASSIST_ZERO_DAMAGE_INVALID_DECOY_ALL; break;
                        case 46: obj.id = global::ConditionAction.ASSIST_FACILITY_DAMAGE_UP; break;
                        case 47: obj.id = global::ConditionAction.ASSIST_SUMMON; break;
                        case 48: obj.id = global::ConditionAction.ASSIST_DEFENSE_SKILL_SUCCESS; break;
                        case 49: obj.id = global::ConditionAction.ASSIST_CHANGE_ATK_ACTION; break;
                        case 50: obj.id = global::ConditionAction.ASSIST_SKILL_POWER_FIXED; break;
                        case 51: obj.id = global::ConditionAction.ASSIST_MOD_DAMAGE_LIMIT_BY_RATE; break;
                        case 52: obj.id = global::ConditionAction.ASSIST_CHANGE_REGENE_ATTACK_TARGET; break;
                        case 53: obj.id = global::ConditionAction.ASSIST_DO_NOT_CHANGE_REGENE_ATTACK_TARGET; break;
                        case 54: obj.id = global::ConditionAction.ASSIST_CAMOUFLAGE; break;
                        case 55: obj.id = global::ConditionAction.ASSIST_BEAT_OF_CHASE_UP; break;
                        case 56: obj.id = global::ConditionAction.ASSIST_SKILL_HEAL; break;
                        case 57: obj.id = global::ConditionAction.ASSIST_CHANGE_SLASH; break;
                        case 58: obj.id = global::ConditionAction.ASSIST_CHANGE_BREAK; break;
                        case 59: obj.id = global::ConditionAction.ASSIST_DAMAGE_FIX_KILL_POINT_N_SECONDS_LATER; break;
                        case 60: obj.id = global::ConditionAction.ASSIST_ABSLUTE_BREAKING; break;
                        case 61: obj.id = global::ConditionAction.ASSIST_ABSLUTE_SLASHING; break;
                        case 62: obj.id = global::ConditionAction.ASSIST_ABSLUTE_CRUSH; break;
                        case 63: obj.id = global::ConditionAction.ASSIST_ABSLUTE_SHOT; break;
                        case 64: obj.id = global::ConditionAction.ASSIST_DAMAGE_SKILL_POINT_TO_PARAM; break;
                        case 65: obj.id = global::ConditionAction.ASSIST_CHANGE_RESTRICTIONS_FIXED_ATK_ACT; break;
                        case 66: obj.id = global::ConditionAction.ASSIST_FORCE_USE_PS_SKILL; break;
                        case 67: obj.id = global::ConditionAction.ASSIST_SKILL_POWER_FIXED_BY_HP; break;
                        case 68: obj.id = global::ConditionAction.ASSIST_SKILL_POWER_FIXED_BY_OVERKILL; break;
                        case 69: obj.id = global::ConditionAction.ASSIST_SKILL_POWER_FIXED_BY_NUMBER_OF_KILL; break;
                        case 70: obj.id = global::ConditionAction.PLAYER_SKILL_POWER_FIXED_BY_SCT_PHASE_CHANGE; break;
                        case 71: obj.id = global::ConditionAction.REMOVE_ALL_SCT_POINT; break;
                        case 72: obj.id = global::ConditionAction.SCT_POINT_CHASE_NORMAL_DISABLED; break;
                        case 73: obj.id = global::ConditionAction.PLAYER_CHARGE_ATTACK_FIXED; break;
                        case 74: obj.id = global::ConditionAction.CHANGE_NEXT_STRIKEPOINT_CHANGE_TARGET; break;
                        case 75: obj.id = global::ConditionAction.ADD_REGENE_TARGET_HATE_RINGED_TRUE_SLAYER_FLAG; break;
                        case 76: obj.id = global::ConditionAction.CHANGE_ROD_DECISION_FLAG; break;
                        case 77: obj.id = global::ConditionAction.CHASE_SEND_HOST_FAINT_PLUS_PHASE; break;
                        case 78: obj.id = global::ConditionAction.DECREASE_SCT_POINT_FIXED; break;
                        case 79: obj.id = global::ConditionAction.SCT_POINT_NO_INCREASE; break;
                        case 80: obj.id = global::ConditionAction.HP_1_LOCK; break;
                        case 81: obj.id = global::ConditionAction.SCALE; break;
                        case 82: obj.id = global::ConditionAction.CHANGE_ROOT_OFFSET_HEIGHT; break;
                        case 83: obj.id = global::ConditionAction.DELETE_ANIMATION; break;
                        case 84: obj.id = global::ConditionAction.DRAW_OFF; break;
                        case 85: obj.id = global::ConditionAction.ADJUST_RIDE_ROOT; break;
                        case 86: obj.id = global::ConditionAction.FORESIGHT; break;
                        case 87: obj.id = global::ConditionAction.FIXED_GROUND_INFLUENCE; break;
                        case 88: obj.id = global::ConditionAction.NO_ACTION; break;
                        case 89: obj.id = global::ConditionAction.CANT_FORESEE; break;
                        case 90: obj.id = global::ConditionAction.PART_BREAK_STUN; break;
                        case 91: obj.id = global::ConditionAction.PART_BREAK_SUB_STUN; break;
                        case 92: obj.id = global::ConditionAction.PART_BREAK_CHECK; break;
                        case 93: obj.id = global::ConditionAction.BARRIER; break;
                        case 94: obj.id = global::ConditionAction.TRANS_FORM; break;
                        case 95: obj.id = global::ConditionAction.INCREASE_DIFFICULT; break;
                        case 96: obj.id = global::ConditionAction.NO_LIVING_WEAPON; break;
                        case 97: obj.id = global::ConditionAction.ENE_DIECUT; break;
                        case 98: obj.id = global::ConditionAction.DISABLE_INDIVIDUAL_BATTERY; break;
                        case 99: obj.id = global::ConditionAction.NO_EFFECT_AND_ACTION; break;
                        case 100: obj.id = global::ConditionAction.EFFECT_BY_ACTION; break;
                        case 101: obj.id = global::ConditionAction.EFFECT_BY_ACTION_WITH_LIFETIME; break;
                        case 102: obj.id = global::ConditionAction.NO_AWAKE_WAIT; break;
                        case 103: obj.id = global::ConditionAction.FLEE; break;
                        case 104: obj.id = global::ConditionAction.FORCE_MOVE; break;
                        case 105: obj.id = global::ConditionAction.FIX_ATTACK_KNOCKBACK; break;
                        case 106: obj.id = global::ConditionAction.HOST_ENEMY_DIRECTION_LOCK; break;
                        case 107: obj.id = global::ConditionAction.EFFECT_BY_ACTION_WITH_EVENT; break;
                        case 108: obj.id = global::ConditionAction.PLAY_EFFECT_ACTION_TARGET_CHECK; break;
                        case 109: obj.id = global::ConditionAction.REMOVE_ON_RECOVER_DOWN; break;
                        case 110: obj.id = global::ConditionAction.ROTATE_ON_INIT; break;
                        // Values outside 0 to 110 are rejected instead of being stored as an
                        // unnamed enum value.
                        default: reader.ThrowEnumException(typeof(global::ConditionAction), tmp); break;
                    }
                    break;
                case 2:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // A null string leaves the previous iconName in place rather than overwriting
                    // it.
                    str = reader.ReadString();
                    if (str != null) obj.iconName = str;
                    break;
                case 3:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    str = reader.ReadString();
                    if (str != null) obj.iconName2 = str;
                    break;
                case 4:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    str = reader.ReadString();
                    if (str != null) obj.nameSideIconName = str;
                    break;
                case 5:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    obj.faintEffectId = reader.ReadInt32();
                    break;
                case 6:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    obj.fixedEffectId = reader.ReadInt32();
                    break;
                case 7:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    {
                        // Field 7 is a repeated int. Its values are appended to any array the
                        // object already holds, so reading into an existing instance extends that
                        // array rather than replacing it.
                        int[] oldArr = obj.switchableEffectID;
                        // A null existing array counts as length 0.
                        int oldArrLength = oldArr is null ? 0 : oldArr.Length;
                        List<int> newArr = new List<int>();
                        // The values may arrive packed as one length-delimited block or as
                        // separate fields, and both forms are accepted.
                        if (reader.WireType == WireType.String)
                        {
                            // In packed form, varints are read until the sub-message length is
                            // used up, and EndSubItem then checks that the block was consumed
                            // exactly.
                            SubItemToken subToken = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Varint, reader)) newArr.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(subToken, reader);
                        }
                        else
                        {
                            // The current field number is saved so that TryReadFieldHeader only
                            // consumes further headers for this same field.
                            tmp = reader.FieldNumber;
                            // In unpacked form, consecutive entries with the same field number are
                            // gathered in one pass. Entries that are not adjacent are handled by
                            // later visits to this case, and each visit appends again.
                            do newArr.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(tmp));
                        }
                        // Array.Resize on a null reference creates a new array. For example, an
                        // old length of 2 plus 3 new values gives 5 slots, and the new values are
                        // copied from index 2.
                        global::System.Array.Resize(ref oldArr, oldArrLength + newArr.Count);
                        newArr.CopyTo(oldArr, oldArrLength);
                        // The array is assigned back because Resize may produce a new array
                        // instance.
                        obj.switchableEffectID = oldArr;
                    }
                    break;
                case 8:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // ACTION_ID numbers are sparse, so only the listed values are valid and
                    // anything else, such as 1 or 3, throws.
                    switch (tmp = reader.ReadInt32())
                    {
                        case 0: obj.startAction = global::ACTION_ID.ACTION_NONE; break;
                        case 2: obj.startAction = global::ACTION_ID.ACTION_ATTACK; break;
                        case 5: obj.startAction = global::ACTION_ID.ACTION_STRIKE; break;
                        case 7: obj.startAction = global::ACTION_ID.ACTION_GUARD; break;
                        case 8: obj.startAction = global::ACTION_ID.ACTION_DAMAGE; break;
                        case 9: obj.startAction = global::ACTION_ID.ACTION_DOWN; break;
                        case 10: obj.startAction = global::ACTION_ID.ACTION_FAINT; break;
                        case 15: obj.startAction = global::ACTION_ID.ACTION_CONDITION; break;
                        case 17: obj.startAction = global::ACTION_ID.ACTION_START; break;
                        case 19: obj.startAction = global::ACTION_ID.ACTION_IGNITION; break;
                        case 20: obj.startAction = global::ACTION_ID.ACTION_ABSORPTION; break;
                        case 30: obj.startAction = global::ACTION_ID.ACTION_WATER_LOCK; break;
                        case 40: obj.startAction = global::ACTION_ID.ACTION_BOUND_VIEW; break;
                        case 50: obj.startAction = global::ACTION_ID.ACTION_KNOCK_BACK; break;
                        case 57: obj.startAction = global::ACTION_ID.ACTION_BODY_PUSH; break;
                        case 60: obj.startAction = global::ACTION_ID.ACTION_SLIDE; break;
                        case 61: obj.startAction = global::ACTION_ID.ACTION_VACUUM; break;
                        case 62: obj.startAction = global::ACTION_ID.ACTION_DRAKER_NAIL; break;
                        case 70: obj.startAction = global::ACTION_ID.ACTION_DRIFT_START; break;
                        case 71: obj.startAction = global::ACTION_ID.ACTION_DRIFT; break;
                        case 72: obj.startAction = global::ACTION_ID.ACTION_DRIFT_RELEASE; break;
                        case 73: obj.startAction = global::ACTION_ID.ACTION_DRIFT_END; break;
                        case 80: obj.startAction = global::ACTION_ID.ACTION_DRIFT_START_BRATH; break;
                        case 81: obj.startAction = global::ACTION_ID.ACTION_DRIFT_RELEASE_BRATH; break;
                        case 82: obj.startAction = global::ACTION_ID.ACTION_DRIFT_BRATH; break;
                        case 90: obj.startAction = global::ACTION_ID.ACTION_MELFA_CROSS; break;
                        case 91: obj.startAction = global::ACTION_ID.ACTION_MELFA_FRONT_GROUND; break;
                        // 790 is listed among the smaller values. Case order does not affect
                        // matching, but the number itself must stay as it is for stored data to
                        // decode.
                        case 790: obj.startAction = global::ACTION_ID.ACTION_CAP_CUT_JUMP; break;
                        // Value 100 maps to ACTION_ACTION_MAX and is accepted like any other
                        // action.
                        case 100: obj.startAction = global::ACTION_ID.ACTION_ACTION_MAX; break;
                        case 110: obj.startAction = global::ACTION_ID.ACTION_DIVE; break;
                        case 111: obj.startAction = global::ACTION_ID.ACTION_LANDING; break;
                        case 112: obj.startAction = global::ACTION_ID.ACTION_GET_LOOT; break;
                        case 120: obj.startAction = global::ACTION_ID.ACTION_JUMPDIVE; break;
                        case 200: obj.startAction = global::ACTION_ID.ACTION_MOUNT; break;
                        case 201: obj.startAction = global::ACTION_ID.ACTION_RIDE_CANCEL; break;
                        case 202: obj.startAction = global::ACTION_ID.ACTION_RIDE_ATK; break;
                        case 210: obj.startAction = global::ACTION_ID.ACTION_ATK_ON_RIDE; break;
                        case 211: obj.startAction = global::ACTION_ID.ACTION_ATK_ON_RIDE_ONLY; break;
                        case 212: obj.startAction = global::ACTION_ID.ACTION_SAVE_BOOM; break;
                        default: reader.ThrowEnumException(typeof(global::ACTION_ID), tmp); break;
                    }
                    break;
                case 9:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // The loop action uses the same ACTION_ID table as the start action. Any
                    // change to that enum must be made in all three switches.
                    switch (tmp = reader.ReadInt32())
                    {
                        case 0: obj.loopAction = global::ACTION_ID.ACTION_NONE; break;
                        case 2: obj.loopAction = global::ACTION_ID.ACTION_ATTACK; break;
                        case 5: obj.loopAction = global::ACTION_ID.ACTION_STRIKE; break;
                        case 7: obj.loopAction = global::ACTION_ID.ACTION_GUARD; break;
                        case 8: obj.loopAction = global::ACTION_ID.ACTION_DAMAGE; break;
                        case 9: obj.loopAction = global::ACTION_ID.ACTION_DOWN; break;
                        case 10: obj.loopAction = global::ACTION_ID.ACTION_FAINT; break;
                        case 15: obj.loopAction = global::ACTION_ID.ACTION_CONDITION; break;
                        case 17: obj.loopAction = global::ACTION_ID.ACTION_START; break;
                        case 19: obj.loopAction = global::ACTION_ID.ACTION_IGNITION; break;
                        case 20: obj.loopAction = global::ACTION_ID.ACTION_ABSORPTION; break;
                        case 30: obj.loopAction = global::ACTION_ID.ACTION_WATER_LOCK; break;
                        case 40: obj.loopAction = global::ACTION_ID.ACTION_BOUND_VIEW; break;
                        case 50: obj.loopAction = global::ACTION_ID.ACTION_KNOCK_BACK; break;
                        case 57: obj.loopAction = global::ACTION_ID.ACTION_BODY_PUSH; break;
                        case 60: obj.loopAction = global::ACTION_ID.ACTION_SLIDE; break;
                        case 61: obj.loopAction = global::ACTION_ID.ACTION_VACUUM; break;
                        case 62: obj.loopAction = global::ACTION_ID.ACTION_DRAKER_NAIL; break;
                        case 70: obj.loopAction = global::ACTION_ID.ACTION_DRIFT_START; break;
                        case 71: obj.loopAction = global::ACTION_ID.ACTION_DRIFT; break;
                        case 72: obj.loopAction = global::ACTION_ID.ACTION_DRIFT_RELEASE; break;
                        case 73: obj.loopAction = global::ACTION_ID.ACTION_DRIFT_END; break;
                        case 80: obj.loopAction = global::ACTION_ID.ACTION_DRIFT_START_BRATH; break;
                        case 81: obj.loopAction = global::ACTION_ID.ACTION_DRIFT_RELEASE_BRATH; break;
                        case 82: obj.loopAction = global::ACTION_ID.ACTION_DRIFT_BRATH; break;
                        case 90: obj.loopAction = global::ACTION_ID.ACTION_MELFA_CROSS; break;
                        case 91: obj.loopAction = global::ACTION_ID.ACTION_MELFA_FRONT_GROUND; break;
                        case 790: obj.loopAction = global::ACTION_ID.ACTION_CAP_CUT_JUMP; break;
                        case 100: obj.loopAction = global::ACTION_ID.ACTION_ACTION_MAX; break;
                        case 110: obj.loopAction = global::ACTION_ID.ACTION_DIVE; break;
                        case 111: obj.loopAction = global::ACTION_ID.ACTION_LANDING; break;
                        case 112: obj.loopAction = global::ACTION_ID.ACTION_GET_LOOT; break;
                        case 120: obj.loopAction = global::ACTION_ID.ACTION_JUMPDIVE; break;
                        case 200: obj.loopAction = global::ACTION_ID.ACTION_MOUNT; break;
                        case 201: obj.loopAction = global::ACTION_ID.ACTION_RIDE_CANCEL; break;
                        case 202: obj.loopAction = global::ACTION_ID.ACTION_RIDE_ATK; break;
                        case 210: obj.loopAction = global::ACTION_ID.ACTION_ATK_ON_RIDE; break;
                        case 211: obj.loopAction = global::ACTION_ID.ACTION_ATK_ON_RIDE_ONLY; break;
                        case 212: obj.loopAction = global::ACTION_ID.ACTION_SAVE_BOOM; break;
                        default: reader.ThrowEnumException(typeof(global::ACTION_ID), tmp); break;
                    }
                    break;
                case 10:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    // The end action also uses the same table. A value missing here but present in
                    // the other two switches would fail only for this field.
                    switch (tmp = reader.ReadInt32())
                    {
                        case 0: obj.endAction = global::ACTION_ID.ACTION_NONE; break;
                        case 2: obj.endAction = global::ACTION_ID.ACTION_ATTACK; break;
                        case 5: obj.endAction = global::ACTION_ID.ACTION_STRIKE; break;
                        case 7: obj.endAction = global::ACTION_ID.ACTION_GUARD; break;
                        case 8: obj.endAction = global::ACTION_ID.ACTION_DAMAGE; break;
                        case 9: obj.endAction = global::ACTION_ID.ACTION_DOWN; break;
                        case 10: obj.endAction = global::ACTION_ID.ACTION_FAINT; break;
                        case 15: obj.endAction = global::ACTION_ID.ACTION_CONDITION; break;
                        case 17: obj.endAction = global::ACTION_ID.ACTION_START; break;
                        case 19: obj.endAction = global::ACTION_ID.ACTION_IGNITION; break;
                        case 20: obj.endAction = global::ACTION_ID.ACTION_ABSORPTION; break;
                        case 30: obj.endAction = global::ACTION_ID.ACTION_WATER_LOCK; break;
                        case 40: obj.endAction = global::ACTION_ID.ACTION_BOUND_VIEW; break;
                        case 50: obj.endAction = global::ACTION_ID.ACTION_KNOCK_BACK; break;
                        case 57: obj.endAction = global::ACTION_ID.ACTION_BODY_PUSH; break;
                        case 60: obj.endAction = global::ACTION_ID.ACTION_SLIDE; break;
                        case 61: obj.endAction = global::ACTION_ID.ACTION_VACUUM; break;
                        case 62: obj.endAction = global::ACTION_ID.ACTION_DRAKER_NAIL; break;
                        case 70: obj.endAction = global::ACTION_ID.ACTION_DRIFT_START; break;
                        case 71: obj.endAction = global::ACTION_ID.ACTION_DRIFT; break;
                        case 72: obj.endAction = global::ACTION_ID.ACTION_DRIFT_RELEASE; break;
                        case 73: obj.endAction = global::ACTION_ID.ACTION_DRIFT_END; break;
                        case 80: obj.endAction = global::ACTION_ID.ACTION_DRIFT_START_BRATH; break;
                        case 81: obj.endAction = global::ACTION_ID.ACTION_DRIFT_RELEASE_BRATH; break;
                        case 82: obj.endAction = global::ACTION_ID.ACTION_DRIFT_BRATH; break;
                        case 90: obj.endAction = global::ACTION_ID.ACTION_MELFA_CROSS; break;
                        case 91: obj.endAction = global::ACTION_ID.ACTION_MELFA_FRONT_GROUND; break;
                        case 790: obj.endAction = global::ACTION_ID.ACTION_CAP_CUT_JUMP; break;
                        case 100: obj.endAction = global::ACTION_ID.ACTION_ACTION_MAX; break;
                        case 110: obj.endAction = global::ACTION_ID.ACTION_DIVE; break;
                        case 111: obj.endAction = global::ACTION_ID.ACTION_LANDING; break;
                        case 112: obj.endAction = global::ACTION_ID.ACTION_GET_LOOT; break;
                        case 120: obj.endAction = global::ACTION_ID.ACTION_JUMPDIVE; break;
                        case 200: obj.endAction = global::ACTION_ID.ACTION_MOUNT; break;
                        case 201: obj.endAction = global::ACTION_ID.ACTION_RIDE_CANCEL; break;
                        case 202: obj.endAction = global::ACTION_ID.ACTION_RIDE_ATK; break;
                        case 210: obj.endAction = global::ACTION_ID.ACTION_ATK_ON_RIDE; break;
                        case 211: obj.endAction = global::ACTION_ID.ACTION_ATK_ON_RIDE_ONLY; break;
                        case 212: obj.endAction = global::ACTION_ID.ACTION_SAVE_BOOM; break;
                        default: reader.ThrowEnumException(typeof(global::ACTION_ID), tmp); break;
                    }
                    break;
                // Unrecognized field numbers are skipped, so newer data with extra fields still
                // loads, but unknown enum values inside known fields still throw.
                default:
                    if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
                    reader.SkipField();
                    break;
            }
        }
        // An empty message returns a fresh instance whose switchableEffectID is left as the
        // constructor sets it.
        if (obj is null) ProtoReader.NoteObject(obj = new global::GriffonData.ConditionVisualData(), reader);
        return obj;
    }
}

#endregion
