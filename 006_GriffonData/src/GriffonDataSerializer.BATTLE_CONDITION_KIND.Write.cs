/*
 * Turns a BATTLE_CONDITION_KIND value into protobuf bytes: one field numbered 1 whose payload is a
 * varint taken from a fixed member-to-number table written out as a switch. Write is a private
 * static member of the partial GriffonDataSerializer, which derives from protobuf-net's TypeModel.
 * The caller passes a ProtoWriter positioned where this field belongs in the output. The numbers
 * run from 1 to 90 in case order, so the bytes sent depend only on this table and not on the
 * enum's underlying values. A value with no matching case ends in ThrowEnumException.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel {
    /// <summary>
    /// For every named case, this writes one field header followed by one varint. For example,
    /// FREEZE produces the byte 8 (the header) and then the byte 3. The kind cannot be null because
    /// it is an enum passed by value.
    /// </summary>
    private static void Write(BATTLE_CONDITION_KIND kind, ProtoWriter writer) {
        // The header has to come before the value, because ProtoWriter pairs each value with the
        // header written just before it. Field 1 with WireType.Variant encodes as the single byte
        // 8, which is (1 << 3) | 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The switch matches on enum members, not on their integer values, so the enum's
        // declaration order and values can change without changing the wire number of any listed
        // member. Changing a number here does change what is sent for that member.
        switch (kind) {
            // Numbering starts at 1, so no member is ever sent as 0. For example, PARALYSIS is
            // written as the varint 1 and ELECTRIC_SHOCK as 2.
            case BATTLE_CONDITION_KIND.PARALYSIS: ProtoWriter.WriteInt32(1, writer); break;
            case BATTLE_CONDITION_KIND.ELECTRIC_SHOCK: ProtoWriter.WriteInt32(2, writer); break;
            case BATTLE_CONDITION_KIND.FREEZE: ProtoWriter.WriteInt32(3, writer); break;
            case BATTLE_CONDITION_KIND.SLEEP: ProtoWriter.WriteInt32(4, writer); break;
            case BATTLE_CONDITION_KIND.FAINTING: ProtoWriter.WriteInt32(5, writer); break;
            case BATTLE_CONDITION_KIND.SLOW: ProtoWriter.WriteInt32(6, writer); break;
            case BATTLE_CONDITION_KIND.BLIND: ProtoWriter.WriteInt32(7, writer); break;
            case BATTLE_CONDITION_KIND.CONFUSION: ProtoWriter.WriteInt32(8, writer); break;
            case BATTLE_CONDITION_KIND.SILENCE: ProtoWriter.WriteInt32(9, writer); break;
            case BATTLE_CONDITION_KIND.POISON: ProtoWriter.WriteInt32(10, writer); break;
            case BATTLE_CONDITION_KIND.HIDE: ProtoWriter.WriteInt32(11, writer); break;
            case BATTLE_CONDITION_KIND.BIND: ProtoWriter.WriteInt32(12, writer); break;
            case BATTLE_CONDITION_KIND.CANT_TOUCH: ProtoWriter.WriteInt32(13, writer); break;
            case BATTLE_CONDITION_KIND.SUPER_ARMOR: ProtoWriter.WriteInt32(14, writer); break;
            case BATTLE_CONDITION_KIND.RECOVER: ProtoWriter.WriteInt32(15, writer); break;
            // The table has no gaps or repeats from 1 to 90. Each number therefore names exactly
            // one member, and the member-specific numbers such as 16 here can be read back
            // unambiguously.
            case BATTLE_CONDITION_KIND.PHYSICS_ATTACK: ProtoWriter.WriteInt32(16, writer); break;
            case BATTLE_CONDITION_KIND.PHYSICS_DEFENCE: ProtoWriter.WriteInt32(17, writer); break;
            case BATTLE_CONDITION_KIND.MAGICAL_ATTACK: ProtoWriter.WriteInt32(18, writer); break;
            case BATTLE_CONDITION_KIND.MAGICAL_DEFENCE: ProtoWriter.WriteInt32(19, writer); break;
            case BATTLE_CONDITION_KIND.MOVE_SPEED: ProtoWriter.WriteInt32(20, writer); break;
            case BATTLE_CONDITION_KIND.FIRE_DEFENCE: ProtoWriter.WriteInt32(21, writer); break;
            case BATTLE_CONDITION_KIND.WATER_DEFENCE: ProtoWriter.WriteInt32(22, writer); break;
            case BATTLE_CONDITION_KIND.WIND_DEFENCE: ProtoWriter.WriteInt32(23, writer); break;
            case BATTLE_CONDITION_KIND.EARTH_DEFENCE: ProtoWriter.WriteInt32(24, writer); break;
            case BATTLE_CONDITION_KIND.MAGIC_INVALID: ProtoWriter.WriteInt32(25, writer); break;
            case BATTLE_CONDITION_KIND.RECOVERY_HP: ProtoWriter.WriteInt32(26, writer); break;
            case BATTLE_CONDITION_KIND.BONUS_EXPERIENCE: ProtoWriter.WriteInt32(27, writer); break;
            case BATTLE_CONDITION_KIND.BONUS_MONEY: ProtoWriter.WriteInt32(28, writer); break;
            case BATTLE_CONDITION_KIND.KNOCKBACK: ProtoWriter.WriteInt32(29, writer); break;
            case BATTLE_CONDITION_KIND.BLOW_OFF: ProtoWriter.WriteInt32(30, writer); break;
            case BATTLE_CONDITION_KIND.GUARD: ProtoWriter.WriteInt32(31, writer); break;
            case BATTLE_CONDITION_KIND.RATE_HIT: ProtoWriter.WriteInt32(32, writer); break;
            case BATTLE_CONDITION_KIND.RATE_EVASION: ProtoWriter.WriteInt32(33, writer); break;
            case BATTLE_CONDITION_KIND.FIRE_ATTACK: ProtoWriter.WriteInt32(34, writer); break;
            case BATTLE_CONDITION_KIND.WATER_ATTACK: ProtoWriter.WriteInt32(35, writer); break;
            case BATTLE_CONDITION_KIND.WIND_ATTACK: ProtoWriter.WriteInt32(36, writer); break;
            case BATTLE_CONDITION_KIND.EARTH_ATTACK: ProtoWriter.WriteInt32(37, writer); break;
            case BATTLE_CONDITION_KIND.FORTRESS: ProtoWriter.WriteInt32(38, writer); break;
            case BATTLE_CONDITION_KIND.INDEPENDENCE: ProtoWriter.WriteInt32(39, writer); break;
            // JEWEL_UP is used as spelled in the enum; its wire number 40 sits between
            // INDEPENDENCE (39) and RAREPOINT_UP (41).
            case BATTLE_CONDITION_KIND.JEWEL_UP: ProtoWriter.WriteInt32(40, writer); break;
            case BATTLE_CONDITION_KIND.RAREPOINT_UP: ProtoWriter.WriteInt32(41, writer); break;
            case BATTLE_CONDITION_KIND.STAMINA_CONSUMPTION_DOWN: ProtoWriter.WriteInt32(42, writer); break;
            case BATTLE_CONDITION_KIND.RAREDROP_UP: ProtoWriter.WriteInt32(43, writer); break;
            case BATTLE_CONDITION_KIND.DROPRATE_UP: ProtoWriter.WriteInt32(44, writer); break;
            case BATTLE_CONDITION_KIND.GUILDQUEST_BONUSRATE: ProtoWriter.WriteInt32(45, writer); break;
            // BOSS_MONSTER_WEAKENING keeps the enum's own spelling; renaming the member would
            // not change its wire number 46.
            case BATTLE_CONDITION_KIND.BOSS_MONSTER_WEAKENING: ProtoWriter.WriteInt32(46, writer); break;
            case BATTLE_CONDITION_KIND.RARE_MONSTER_ENCOUNTER: ProtoWriter.WriteInt32(47, writer); break;
            case BATTLE_CONDITION_KIND.RATE_STRENGTH: ProtoWriter.WriteInt32(48, writer); break;
            case BATTLE_CONDITION_KIND.RATE_M_ATTACK: ProtoWriter.WriteInt32(49, writer); break;
            case BATTLE_CONDITION_KIND.RATE_VITALITY: ProtoWriter.WriteInt32(50, writer); break;
            case BATTLE_CONDITION_KIND.RATE_M_DEFENCE: ProtoWriter.WriteInt32(51, writer); break;
            case BATTLE_CONDITION_KIND.RATE_DEXTERITY: ProtoWriter.WriteInt32(52, writer); break;
            // This member is written as 53 directly after RATE_DEXTERITY at 52; the
            // numbering follows the case order, not the name prefix.
            case BATTLE_CONDITION_KIND.RATE_AGILITY: ProtoWriter.WriteInt32(53, writer); break;
            case BATTLE_CONDITION_KIND.PHYSICAL_DAMAGE_REDUCE: ProtoWriter.WriteInt32(54, writer); break;
            case BATTLE_CONDITION_KIND.MAGICAL_DAMAGE_REDUCE: ProtoWriter.WriteInt32(55, writer); break;
            case BATTLE_CONDITION_KIND.ABLAZE: ProtoWriter.WriteInt32(56, writer); break;
            case BATTLE_CONDITION_KIND.WEAK_ATTRIBUTE_PROBABILITY_REDUCE: ProtoWriter.WriteInt32(57, writer); break;
            // Every number in this table is below 128, so each value fits in a single varint byte.
            // DAILY_BONUS, for instance, goes out as the two bytes 8 and 58.
            case BATTLE_CONDITION_KIND.DAILY_BONUS: ProtoWriter.WriteInt32(58, writer); break;
            case BATTLE_CONDITION_KIND.RESPAWN_CONDITION: ProtoWriter.WriteInt32(59, writer); break;
            case BATTLE_CONDITION_KIND.BUILDING_DAMAGE_REDUCE: ProtoWriter.WriteInt32(60, writer); break;
            case BATTLE_CONDITION_KIND.BREAK_STACK: ProtoWriter.WriteInt32(61, writer); break;
            case BATTLE_CONDITION_KIND.RAGE_STACK: ProtoWriter.WriteInt32(62, writer); break;
            case BATTLE_CONDITION_KIND.SENTENCE_OF_DEATH: ProtoWriter.WriteInt32(63, writer); break;
            case BATTLE_CONDITION_KIND.STONE: ProtoWriter.WriteInt32(64, writer); break;
            case BATTLE_CONDITION_KIND.FEAR: ProtoWriter.WriteInt32(65, writer); break;
            case BATTLE_CONDITION_KIND.LIGHT_ATTACK: ProtoWriter.WriteInt32(66, writer); break;
            case BATTLE_CONDITION_KIND.DARK_ATTACK: ProtoWriter.WriteInt32(67, writer); break;
            case BATTLE_CONDITION_KIND.LIGHT_DEFENCE: ProtoWriter.WriteInt32(68, writer); break;
            case BATTLE_CONDITION_KIND.DARK_DEFENCE: ProtoWriter.WriteInt32(69, writer); break;
            case BATTLE_CONDITION_KIND.PASSIVE_SKLL_INSPIRATION_RATE_UP: ProtoWriter.WriteInt32(70, writer); break;
            case BATTLE_CONDITION_KIND.SHORTENING_COOL_TIME: ProtoWriter.WriteInt32(71, writer); break;
            case BATTLE_CONDITION_KIND.PHYSICAL_ABSORPTION: ProtoWriter.WriteInt32(72, writer); break;
            case BATTLE_CONDITION_KIND.REGENERATION_HP: ProtoWriter.WriteInt32(73, writer); break;
            case BATTLE_CONDITION_KIND.RECOVERY_FIX_HP: ProtoWriter.WriteInt32(74, writer); break;
            case BATTLE_CONDITION_KIND.GRAVITATE: ProtoWriter.WriteInt32(75, writer); break;
            case BATTLE_CONDITION_KIND.INVINCIBLE: ProtoWriter.WriteInt32(76, writer); break;
            case BATTLE_CONDITION_KIND.EXTERNAL_HORIZONTAL_FORCE: ProtoWriter.WriteInt32(77, writer); break;
            case BATTLE_CONDITION_KIND.EXTERNAL_VERTICAL_FORCE: ProtoWriter.WriteInt32(78, writer); break;
            case BATTLE_CONDITION_KIND.PHYSICS_ATTACK_TO_MOB: ProtoWriter.WriteInt32(79, writer); break;
            // Like every other case, MAX_HP writes its number as a positive Int32, so WriteInt32
            // never reaches the ten-byte form that negative values take in varint encoding.
            case BATTLE_CONDITION_KIND.MAX_HP: ProtoWriter.WriteInt32(80, writer); break;
            case BATTLE_CONDITION_KIND.QUEST_BEGINNER_BUFFER: ProtoWriter.WriteInt32(81, writer); break;
            case BATTLE_CONDITION_KIND.PVP_BEGINNER_BUFFER: ProtoWriter.WriteInt32(82, writer); break;
            case BATTLE_CONDITION_KIND.PHYSICAL_INVALID: ProtoWriter.WriteInt32(83, writer); break;
            case BATTLE_CONDITION_KIND.STANDBY_ENDURANCE: ProtoWriter.WriteInt32(84, writer); break;
            case BATTLE_CONDITION_KIND.FIRE_RESISTANCE: ProtoWriter.WriteInt32(85, writer); break;
            case BATTLE_CONDITION_KIND.EARTH_RESISTANCE: ProtoWriter.WriteInt32(86, writer); break;
            case BATTLE_CONDITION_KIND.WATER_RESISTANCE: ProtoWriter.WriteInt32(87, writer); break;
            case BATTLE_CONDITION_KIND.WIND_RESISTANCE: ProtoWriter.WriteInt32(88, writer); break;
            case BATTLE_CONDITION_KIND.LIGHT_RESISTANCE: ProtoWriter.WriteInt32(89, writer); break;
            // 90 is the highest number in the table. A member added to the enum without its own
            // case here is not written; it falls through to the default branch instead.
            case BATTLE_CONDITION_KIND.DARK_RESISTANCE: ProtoWriter.WriteInt32(90, writer); break;
            // Reached for an integer cast to BATTLE_CONDITION_KIND that matches no named member,
            // and for any member that has no case above. In both situations no number is written
            // after the header.
            default:
                // protobuf-net's ThrowEnumException raises an exception naming the unmappable
                // value. The break that follows exists only because C# requires every switch
                // section to end with a jump.
                ProtoWriter.ThrowEnumException(writer, kind);
                break;
        }
    }
}
