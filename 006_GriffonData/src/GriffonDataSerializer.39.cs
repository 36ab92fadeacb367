using Solleren.Griffon.Network;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Writes one BATTLE_CONDITION as field 1 of the current message. Every case writes exactly one
    /// number, so a known value always produces the header followed by a single varint. The numbers
    /// run 0 to 111, apart from the one gap at 25, and nothing is written without the header before
    /// it.
    /// </summary>
    private static void Write(BATTLE_CONDITION value, ProtoWriter writer)
    {
        // The header for field 1 is written before the value is checked. If the switch reaches the
        // default branch, the header is already in the output when the exception is raised, so the
        // stream holds a field with no value and should not be sent or reused. The Variant wire
        // type matches WriteInt32, which encodes the number as a base-128 varint. Values 0 to 127
        // take one byte, so every code here costs one byte after the header.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each member is mapped to an explicit wire number instead of being cast to int. The
        // numbers sent are therefore fixed by this table and do not follow the enum's own
        // underlying values. Reordering or inserting members in BATTLE_CONDITION does not change
        // the wire format, but a new member must be given its own case here and a number never
        // used before.
        switch (value)
        {
            // IDENTICAL maps to 0, the default value for a protobuf integer. The reading side
            // cannot tell a stored 0 apart from a field that was left out, so both will read back
            // as IDENTICAL.
            case BATTLE_CONDITION.IDENTICAL:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case BATTLE_CONDITION.STANDBY:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case BATTLE_CONDITION.BATTLE:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case BATTLE_CONDITION.LOSE:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case BATTLE_CONDITION.DEAD:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case BATTLE_CONDITION.WIN:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case BATTLE_CONDITION.END:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case BATTLE_CONDITION.GAMEOVER:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case BATTLE_CONDITION.CLEAR:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case BATTLE_CONDITION.LOST:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case BATTLE_CONDITION.FINISH:
                ProtoWriter.WriteInt32(10, writer);
                break;
            // NONE is an ordinary code with wire value 11. It is not the zero or default value, so
            // a missing field does not read back as NONE.
            case BATTLE_CONDITION.NONE:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case BATTLE_CONDITION.TRAINING:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case BATTLE_CONDITION.PLAYER_LVUP:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case BATTLE_CONDITION.CARD_LVUP:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case BATTLE_CONDITION.REWARD_ON:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case BATTLE_CONDITION.END_COUNTDOWN:
                ProtoWriter.WriteInt32(16, writer);
                break;
            // The member names are used exactly as the enum declares them, spelling included.
            // Renaming a member changes only this source file, because the number written for it
            // stays the same.
            case BATTLE_CONDITION.END_OBEJCTIVE:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case BATTLE_CONDITION.END_MAX_TURN:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case BATTLE_CONDITION.END_STAR:
                ProtoWriter.WriteInt32(19, writer);
                break;
            // END_NONE (20) and NONE (11) are separate codes with separate wire values, and
            // neither one stands in for the other.
            case BATTLE_CONDITION.END_NONE:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case BATTLE_CONDITION.MAINTENANCE:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case BATTLE_CONDITION.SEASONENDED:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case BATTLE_CONDITION.ALREADYRECEIVED_ACHIEVEMENT:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case BATTLE_CONDITION.CLEAR_ACHIEVEMENT:
                ProtoWriter.WriteInt32(24, writer);
                break;
            // The wire value 25 is never written: CLEAR_ACHIEVEMENT maps to 24 and
            // NONCLEAR_ACHIEVEMENT jumps to 26. The reading side has to use the same numbers, so
            // neither this gap nor any other value may be closed up, renumbered or reused for a
            // new member. Otherwise stored or in-flight messages would decode as the wrong
            // condition.
            case BATTLE_CONDITION.NONCLEAR_ACHIEVEMENT:
                ProtoWriter.WriteInt32(26, writer);
                break;
            case BATTLE_CONDITION.GET_ENERGY_CARD:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case BATTLE_CONDITION.GET_REWARD_CARD:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case BATTLE_CONDITION.TRAINING_COUNT_FAILD:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case BATTLE_CONDITION.TRAINING_COUNT_NOT_FAILD:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NO_DAMAGE:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case BATTLE_CONDITION.TRAINING_HAVE_DAMAGE:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NO_PROTECTION:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case BATTLE_CONDITION.TRAINING_HAVE_PROTECTION:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case BATTLE_CONDITION.TRAINING_OVER_TURN:
                ProtoWriter.WriteInt32(35, writer);
                break;
            case BATTLE_CONDITION.TRAINING_TIME_OVER:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case BATTLE_CONDITION.TRAINING_OVERKILL:
                ProtoWriter.WriteInt32(37, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_OVERKILL:
                ProtoWriter.WriteInt32(38, writer);
                break;
            case BATTLE_CONDITION.TRAINING_USE_AE:
                ProtoWriter.WriteInt32(39, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_USE_AE:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case BATTLE_CONDITION.TRAINING_SKIP:
                ProtoWriter.WriteInt32(41, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_FULL_SKILL:
                ProtoWriter.WriteInt32(42, writer);
                break;
            case BATTLE_CONDITION.TRAINING_END_REDHP:
                ProtoWriter.WriteInt32(43, writer);
                break;
            case BATTLE_CONDITION.TRAINING_USE_SKILL:
                ProtoWriter.WriteInt32(44, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_USE_SKILL:
                ProtoWriter.WriteInt32(45, writer);
                break;
            case BATTLE_CONDITION.TRAINING_EXIST_REDHP:
                ProtoWriter.WriteInt32(46, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_EXIST_REDHP:
                ProtoWriter.WriteInt32(47, writer);
                break;
            case BATTLE_CONDITION.TRAINING_WITHDRAW_CARD:
                ProtoWriter.WriteInt32(48, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_WITHDRAW_CARD:
                ProtoWriter.WriteInt32(49, writer);
                break;
            case BATTLE_CONDITION.TRAINING_USE_AT:
                ProtoWriter.WriteInt32(50, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_USE_AT:
                ProtoWriter.WriteInt32(51, writer);
                break;
            case BATTLE_CONDITION.TRAINING_PERSONAL_SKILL:
                ProtoWriter.WriteInt32(52, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_PERSONAL_SKILL:
                ProtoWriter.WriteInt32(53, writer);
                break;
            case BATTLE_CONDITION.TRAINING_COUNT_LESS:
                ProtoWriter.WriteInt32(54, writer);
                break;
            case BATTLE_CONDITION.TRAINING_COUNT_EXCESS:
                ProtoWriter.WriteInt32(55, writer);
                break;
            case BATTLE_CONDITION.TRAINING_NOT_CHECK:
                ProtoWriter.WriteInt32(56, writer);
                break;
            case BATTLE_CONDITION.TRAINING_DOUBLEATTACK_LESS:
                ProtoWriter.WriteInt32(57, writer);
                break;
            case BATTLE_CONDITION.TRAINING_DOUBLEATTACK_EXCESS:
                ProtoWriter.WriteInt32(58, writer);
                break;
            case BATTLE_CONDITION.CRITICAL_LESS:
                ProtoWriter.WriteInt32(59, writer);
                break;
            case BATTLE_CONDITION.CRITICAL_EXCESS:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case BATTLE_CONDITION.THREE_ATTACK:
                ProtoWriter.WriteInt32(61, writer);
                break;
            case BATTLE_CONDITION.MASTER_BRAKE:
                ProtoWriter.WriteInt32(62, writer);
                break;
            case BATTLE_CONDITION.SKILL_RESULT_UP:
                ProtoWriter.WriteInt32(63, writer);
                break;
            case BATTLE_CONDITION.SKILL_ACTIVE:
                ProtoWriter.WriteInt32(64, writer);
                break;
            case BATTLE_CONDITION.CHASE:
                ProtoWriter.WriteInt32(65, writer);
                break;
            case BATTLE_CONDITION.RUSH:
                ProtoWriter.WriteInt32(66, writer);
                break;
            case BATTLE_CONDITION.GUARD:
                ProtoWriter.WriteInt32(67, writer);
                break;
            case BATTLE_CONDITION.RESIST:
                ProtoWriter.WriteInt32(68, writer);
                break;
            case BATTLE_CONDITION.BUFF:
                ProtoWriter.WriteInt32(69, writer);
                break;
            case BATTLE_CONDITION.SHEEPFOLD:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case BATTLE_CONDITION.GIVE_STATUS:
                ProtoWriter.WriteInt32(71, writer);
                break;
            case BATTLE_CONDITION.SORCERERS_RECIPE:
                ProtoWriter.WriteInt32(72, writer);
                break;
            case BATTLE_CONDITION.ENEMY_SKILL_GAUGE_FIX:
                ProtoWriter.WriteInt32(73, writer);
                break;
            case BATTLE_CONDITION.POWER_UP_PARAM:
                ProtoWriter.WriteInt32(74, writer);
                break;
            case BATTLE_CONDITION.CATEGORY:
                ProtoWriter.WriteInt32(75, writer);
                break;
            case BATTLE_CONDITION.DRAINAE:
                ProtoWriter.WriteInt32(76, writer);
                break;
            case BATTLE_CONDITION.LONG_BIND:
                ProtoWriter.WriteInt32(77, writer);
                break;
            case BATTLE_CONDITION.CHANGE_CORRECTION_TYPE:
                ProtoWriter.WriteInt32(78, writer);
                break;
            case BATTLE_CONDITION.CONTINUED_GUARD:
                ProtoWriter.WriteInt32(79, writer);
                break;
            case BATTLE_CONDITION.CONTINUED_RESIST:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case BATTLE_CONDITION.STOLEN_STATUS:
                ProtoWriter.WriteInt32(81, writer);
                break;
            case BATTLE_CONDITION.SPECIAL_STATUS:
                ProtoWriter.WriteInt32(82, writer);
                break;
            case BATTLE_CONDITION.SPECIFIC:
                ProtoWriter.WriteInt32(83, writer);
                break;
            case BATTLE_CONDITION.SPECIFIC_GIVE_STATUS:
                ProtoWriter.WriteInt32(84, writer);
                break;
            case BATTLE_CONDITION.COUNTER_CATEGORY:
                ProtoWriter.WriteInt32(85, writer);
                break;
            case BATTLE_CONDITION.COUNTER_SPECIAL_STATUS:
                ProtoWriter.WriteInt32(86, writer);
                break;
            case BATTLE_CONDITION.CONTINUED_SPECIAL_STATUS:
                ProtoWriter.WriteInt32(87, writer);
                break;
            case BATTLE_CONDITION.FIRST_ENEMY_ATTACK:
                ProtoWriter.WriteInt32(88, writer);
                break;
            case BATTLE_CONDITION.ACCEL_SPECIFIC:
                ProtoWriter.WriteInt32(89, writer);
                break;
            case BATTLE_CONDITION.FORBIDDEN_KNOWLEDGE:
                ProtoWriter.WriteInt32(90, writer);
                break;
            case BATTLE_CONDITION.CAUSE_STATUSS:
                ProtoWriter.WriteInt32(91, writer);
                break;
            case BATTLE_CONDITION.NEXT_RESIST_UP:
                ProtoWriter.WriteInt32(92, writer);
                break;
            case BATTLE_CONDITION.NEXT_RESIST_UP_SPECIAL_STATUSS:
                ProtoWriter.WriteInt32(93, writer);
                break;
            case BATTLE_CONDITION.GIVE_DEGREE_STATUS:
                ProtoWriter.WriteInt32(94, writer);
                break;
            case BATTLE_CONDITION.FORBIDDEN_KNOWLEDGE_AFTER:
                ProtoWriter.WriteInt32(95, writer);
                break;
            case BATTLE_CONDITION.RESIST_CONTINUED_TURN:
                ProtoWriter.WriteInt32(96, writer);
                break;
            case BATTLE_CONDITION.STATUS_CONTINUED_TURN:
                ProtoWriter.WriteInt32(97, writer);
                break;
            case BATTLE_CONDITION.RESIST_CONTINUED_NOT_GAIN_TURN:
                ProtoWriter.WriteInt32(98, writer);
                break;
            case BATTLE_CONDITION.STATUS_CONTINUED_NOT_GAIN_TURN:
                ProtoWriter.WriteInt32(99, writer);
                break;
            case BATTLE_CONDITION.DEGREE_STATUS_ATTACK_UP:
                ProtoWriter.WriteInt32(100, writer);
                break;
            case BATTLE_CONDITION.REGIST_CONTINUED_NOT_POSSIBLE_DISPELL:
                ProtoWriter.WriteInt32(101, writer);
                break;
            case BATTLE_CONDITION.CHASE_ONLY_MULTI_ATTACK:
                ProtoWriter.WriteInt32(102, writer);
                break;
            case BATTLE_CONDITION.NUMBER_OF_ALIVE_PERSONS:
                ProtoWriter.WriteInt32(103, writer);
                break;
            case BATTLE_CONDITION.TOTAL_HP_COST:
                ProtoWriter.WriteInt32(104, writer);
                break;
            case BATTLE_CONDITION.IMMUNITY:
                ProtoWriter.WriteInt32(105, writer);
                break;
            case BATTLE_CONDITION.CONTINUED_MOD:
                ProtoWriter.WriteInt32(106, writer);
                break;
            case BATTLE_CONDITION.NOT_BUFF_CONDITION:
                ProtoWriter.WriteInt32(107, writer);
                break;
            case BATTLE_CONDITION.ARMOR:
                ProtoWriter.WriteInt32(108, writer);
                break;
            case BATTLE_CONDITION.CONTINUED_SELF_DEBUF_COUNT_INC:
                ProtoWriter.WriteInt32(109, writer);
                break;
            case BATTLE_CONDITION.SET_SHIFT_INC_VL:
                ProtoWriter.WriteInt32(110, writer);
                break;
            // SET_ORAVEIL holds the highest wire value, 111. A new member should take a number
            // above it, because any number already used, or the skipped 25, would clash with how
            // older messages are read.
            case BATTLE_CONDITION.SET_ORAVEIL:
                ProtoWriter.WriteInt32(111, writer);
                break;
            // Any value without a case ends up here, including an integer cast to BATTLE_CONDITION
            // that names no member and a member added to the enum without a case. protobuf-net
            // raises an error for the unknown enum value instead of writing some fallback number,
            // so an unmapped condition fails loudly rather than reaching the server as a wrong
            // code.
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
}
