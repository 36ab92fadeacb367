/*
 * Encodes a BATTLE_CONDITION value as protobuf output for the GriffonDataSerializer type model.
 * The Write method first writes the header for field 1 as a varint. A switch then turns each named
 * condition into a fixed integer from 0 to 111 and writes it. The numbers come from this table and
 * not from a cast, so the wire form stays as written here however the enum itself is declared. A
 * value the switch does not list falls to the default branch, which passes it to protobuf-net's
 * enum exception helper and writes no number.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel
{
    /// <summary>
    /// Writes one field to writer, a header followed by a single varint. The header goes out before
    /// the value is checked, so the default branch below decides whether a number ever follows it.
    /// </summary>
    private static void Write(BATTLE_CONDITION value, ProtoWriter writer)
    {
        // Field number 1 with the Variant wire type gives the tag byte (1 << 3) | 0 = 0x08. Every
        // literal below lies between 0 and 111, so each fits in one varint byte. For example, FEAR
        // writes 0x08 then 0x05, which is two bytes in all.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The switch matches on member names and writes literal numbers, so this table sets each
        // condition's wire value, not the enum's own underlying values. Reordering or renumbering
        // the enum declaration leaves the output unchanged as long as each case keeps its literal.
        switch (value)
        {
            // UNUSING maps to 0, the default value for a protobuf integer. The reading side
            // cannot tell a stored 0 apart from a field that was left out, so both will read back
            // as UNUSING.
            case BATTLE_CONDITION.UNUSING:
                ProtoWriter.WriteInt32(0, writer);
                break;
            // From here the literals rise by one per case, in the order written, up to INVINCIBLE
            // at 24. This makes a skipped or repeated number easy to spot by reading down the
            // list.
            case BATTLE_CONDITION.SWOON_LEVEL1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case BATTLE_CONDITION.SWOON_LEVEL2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case BATTLE_CONDITION.PARALYSIS:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case BATTLE_CONDITION.ELECTRIC_SHOCK:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case BATTLE_CONDITION.FEAR:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case BATTLE_CONDITION.FREEZE:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case BATTLE_CONDITION.SLEEP:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case BATTLE_CONDITION.FAINTING:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case BATTLE_CONDITION.CHARM:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case BATTLE_CONDITION.RAGE:
                ProtoWriter.WriteInt32(10, writer);
                break;
            // SLOW is an ordinary code with wire value 11. It is not the zero or default value, so
            // a missing field does not read back as SLOW.
            case BATTLE_CONDITION.SLOW:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case BATTLE_CONDITION.BLIND:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case BATTLE_CONDITION.CONFUSION:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case BATTLE_CONDITION.STONE:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case BATTLE_CONDITION.SILENCE:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case BATTLE_CONDITION.PHYSICS_ATTACK:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case BATTLE_CONDITION.PHYSICS_DEFENCE:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_ATTACK:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_DEFENCE:
                ProtoWriter.WriteInt32(19, writer);
                break;
            // MOVE_SPEED (20) and SLOW (11) are separate codes with separate wire values, and
            // neither one stands in for the other.
            case BATTLE_CONDITION.MOVE_SPEED:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case BATTLE_CONDITION.PHYSICAL_INVALIDITY:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case BATTLE_CONDITION.POISON:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case BATTLE_CONDITION.HIDE:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case BATTLE_CONDITION.INVINCIBLE:
                ProtoWriter.WriteInt32(24, writer);
                break;
            // The wire value 25 is never written: INVINCIBLE maps to 24 and
            // CANT_TOUCH jumps to 26. The reading side has to use the same numbers, so
            // neither this gap nor any other value may be closed up, renumbered or reused for a
            // new member. Otherwise stored or in-flight messages would decode as the wrong
            // condition.
            case BATTLE_CONDITION.CANT_TOUCH:
                ProtoWriter.WriteInt32(26, writer);
                break;
            // From 26 onward the literals again rise by one per case with no further gaps, ending
            // at 111.
            case BATTLE_CONDITION.SUPER_ARMOR:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case BATTLE_CONDITION.RECOVER:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case BATTLE_CONDITION.FIRE_DEFENCE:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case BATTLE_CONDITION.WATER_DEFENCE:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case BATTLE_CONDITION.WIND_DEFENCE:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case BATTLE_CONDITION.EARTH_DEFENCE:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case BATTLE_CONDITION.MAGIC_INVALID:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case BATTLE_CONDITION.DEADLY_POISON:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case BATTLE_CONDITION.BIND:
                ProtoWriter.WriteInt32(35, writer);
                break;
            case BATTLE_CONDITION.GUARD:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case BATTLE_CONDITION.CANT_HIT:
                ProtoWriter.WriteInt32(37, writer);
                break;
            // C# rejects a repeated case label but does not compare the literals. If a number
            // already used by another case were written here, both members would produce the same
            // bytes, and the reading side could return only one of them.
            case BATTLE_CONDITION.EXPERIENCE_UP:
                ProtoWriter.WriteInt32(38, writer);
                break;
            case BATTLE_CONDITION.DROPRATE_UP:
                ProtoWriter.WriteInt32(39, writer);
                break;
            case BATTLE_CONDITION.SHORTENING_COOL_TIME:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case BATTLE_CONDITION.REGENERATION_HP:
                ProtoWriter.WriteInt32(41, writer);
                break;
            case BATTLE_CONDITION.RATE_HIT:
                ProtoWriter.WriteInt32(42, writer);
                break;
            case BATTLE_CONDITION.RATE_EVASION:
                ProtoWriter.WriteInt32(43, writer);
                break;
            case BATTLE_CONDITION.FIRE_ATTACK:
                ProtoWriter.WriteInt32(44, writer);
                break;
            case BATTLE_CONDITION.WATER_ATTACK:
                ProtoWriter.WriteInt32(45, writer);
                break;
            case BATTLE_CONDITION.WIND_ATTACK:
                ProtoWriter.WriteInt32(46, writer);
                break;
            case BATTLE_CONDITION.EARTH_ATTACK:
                ProtoWriter.WriteInt32(47, writer);
                break;
            case BATTLE_CONDITION.MAX_HP:
                ProtoWriter.WriteInt32(48, writer);
                break;
            case BATTLE_CONDITION.MONEY_UP:
                ProtoWriter.WriteInt32(49, writer);
                break;
            case BATTLE_CONDITION.FORTRESS:
                ProtoWriter.WriteInt32(50, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_INVALIDITY:
                ProtoWriter.WriteInt32(51, writer);
                break;
            case BATTLE_CONDITION.ATTRIBUTE_INVALIDITY:
                ProtoWriter.WriteInt32(52, writer);
                break;
            case BATTLE_CONDITION.PHYSICAL_ABSORPTION:
                ProtoWriter.WriteInt32(53, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_ABSORPTION:
                ProtoWriter.WriteInt32(54, writer);
                break;
            case BATTLE_CONDITION.ATTRIBUTE_ABSORPTION:
                ProtoWriter.WriteInt32(55, writer);
                break;
            case BATTLE_CONDITION.JEWEL_UP:
                ProtoWriter.WriteInt32(56, writer);
                break;
            case BATTLE_CONDITION.RAREPOINT_UP:
                ProtoWriter.WriteInt32(57, writer);
                break;
            case BATTLE_CONDITION.STAMINA_CONSUMPTION_DOWN:
                ProtoWriter.WriteInt32(58, writer);
                break;
            case BATTLE_CONDITION.RAREDROP_UP:
                ProtoWriter.WriteInt32(59, writer);
                break;
            case BATTLE_CONDITION.GUILDQUEST_BONUSRATE:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case BATTLE_CONDITION.BOSS_MONSTER_WEAKENING:
                ProtoWriter.WriteInt32(61, writer);
                break;
            case BATTLE_CONDITION.RARE_MONSTER_ENCOUNTER:
                ProtoWriter.WriteInt32(62, writer);
                break;
            case BATTLE_CONDITION.GRAVITATE:
                ProtoWriter.WriteInt32(63, writer);
                break;
            case BATTLE_CONDITION.RATE_STRENGTH:
                ProtoWriter.WriteInt32(64, writer);
                break;
            case BATTLE_CONDITION.RATE_M_ATTACK:
                ProtoWriter.WriteInt32(65, writer);
                break;
            case BATTLE_CONDITION.RATE_VITALITY:
                ProtoWriter.WriteInt32(66, writer);
                break;
            case BATTLE_CONDITION.RATE_M_DEFENCE:
                ProtoWriter.WriteInt32(67, writer);
                break;
            case BATTLE_CONDITION.RATE_DEXTERITY:
                ProtoWriter.WriteInt32(68, writer);
                break;
            case BATTLE_CONDITION.RATE_AGILITY:
                ProtoWriter.WriteInt32(69, writer);
                break;
            case BATTLE_CONDITION.PHYSICAL_DAMAGE_REDUCE:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_DAMAGE_REDUCE:
                ProtoWriter.WriteInt32(71, writer);
                break;
            case BATTLE_CONDITION.ABLAZE:
                ProtoWriter.WriteInt32(72, writer);
                break;
            // The elemental members do not share one order across groups. The DEFENCE run goes
            // fire, water, wind, earth (29 to 32), while this DAMAGE run goes fire, earth, water,
            // wind (74 to 77). Each number therefore has to be checked against its own case and
            // not copied by pattern from another group.
            case BATTLE_CONDITION.DAMAGE_NORMAL:
                ProtoWriter.WriteInt32(73, writer);
                break;
            case BATTLE_CONDITION.DAMAGE_FIRE:
                ProtoWriter.WriteInt32(74, writer);
                break;
            case BATTLE_CONDITION.DAMAGE_EARTH:
                ProtoWriter.WriteInt32(75, writer);
                break;
            case BATTLE_CONDITION.DAMAGE_WATER:
                ProtoWriter.WriteInt32(76, writer);
                break;
            case BATTLE_CONDITION.DAMAGE_WIND:
                ProtoWriter.WriteInt32(77, writer);
                break;
            case BATTLE_CONDITION.BATTLE_BASICSTATUS:
                ProtoWriter.WriteInt32(78, writer);
                break;
            case BATTLE_CONDITION.COMPOSITION_ITEM_DROPRATE_UP:
                ProtoWriter.WriteInt32(79, writer);
                break;
            case BATTLE_CONDITION.WEAK_ATTRIBUTE_PROBABILITY_REDUCE:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case BATTLE_CONDITION.HELPQUEST_RAREPOINT_BONUS_RATE:
                ProtoWriter.WriteInt32(81, writer);
                break;
            case BATTLE_CONDITION.CAMPAIGN_GUILDQUEST_GUILDPOINT_BONUS_RATE:
                ProtoWriter.WriteInt32(82, writer);
                break;
            case BATTLE_CONDITION.CAMPAIGN_EVENTQUEST_EVENTPOINT_BONUS_RATE:
                ProtoWriter.WriteInt32(83, writer);
                break;
            case BATTLE_CONDITION.BUILDING_DAMAGE_REDUCE:
                ProtoWriter.WriteInt32(84, writer);
                break;
            case BATTLE_CONDITION.PHYSICS_ATTACK_INVALID_BUILDING:
                ProtoWriter.WriteInt32(85, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_ATTACK_INVALID_BUILDING:
                ProtoWriter.WriteInt32(86, writer);
                break;
            case BATTLE_CONDITION.RATE_HIT_INVALID_BUILDING:
                ProtoWriter.WriteInt32(87, writer);
                break;
            case BATTLE_CONDITION.ENDURANCE:
                ProtoWriter.WriteInt32(88, writer);
                break;
            case BATTLE_CONDITION.BREAK_STACK:
                ProtoWriter.WriteInt32(89, writer);
                break;
            case BATTLE_CONDITION.RAGE_STACK:
                ProtoWriter.WriteInt32(90, writer);
                break;
            case BATTLE_CONDITION.PHYSICS_ATTACK_TO_MOB:
                ProtoWriter.WriteInt32(91, writer);
                break;
            case BATTLE_CONDITION.PHYSICS_ATTACK_TO_EXCEPT_MOB:
                ProtoWriter.WriteInt32(92, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_ATTACK_TO_MOB:
                ProtoWriter.WriteInt32(93, writer);
                break;
            case BATTLE_CONDITION.MAGICAL_ATTACK_TO_EXCEPT_MOB:
                ProtoWriter.WriteInt32(94, writer);
                break;
            case BATTLE_CONDITION.RECOVERY_FIX_HP:
                ProtoWriter.WriteInt32(95, writer);
                break;
            case BATTLE_CONDITION.SENTENCE_OF_DEATH:
                ProtoWriter.WriteInt32(96, writer);
                break;
            case BATTLE_CONDITION.LIGHT_ATTACK:
                ProtoWriter.WriteInt32(97, writer);
                break;
            case BATTLE_CONDITION.DARK_ATTACK:
                ProtoWriter.WriteInt32(98, writer);
                break;
            case BATTLE_CONDITION.LIGHT_DEFENCE:
                ProtoWriter.WriteInt32(99, writer);
                break;
            case BATTLE_CONDITION.DARK_DEFENCE:
                ProtoWriter.WriteInt32(100, writer);
                break;
            // The case matches the member by its name exactly as declared,
            // PASSIVE_SKLL_INSPIRATION_RATE_UP. A rename in the enum needs the same rename here,
            // or the build fails.
            case BATTLE_CONDITION.PASSIVE_SKLL_INSPIRATION_RATE_UP:
                ProtoWriter.WriteInt32(101, writer);
                break;
            case BATTLE_CONDITION.ENDURANCE_AVAILABLE:
                ProtoWriter.WriteInt32(102, writer);
                break;
            case BATTLE_CONDITION.EXTERNAL_HORIZONTAL_FORCE:
                ProtoWriter.WriteInt32(103, writer);
                break;
            case BATTLE_CONDITION.EXTERNAL_VERTICAL_FORCE:
                ProtoWriter.WriteInt32(104, writer);
                break;
            case BATTLE_CONDITION.STANDBY_ENDURANCE:
                ProtoWriter.WriteInt32(105, writer);
                break;
            case BATTLE_CONDITION.FIRE_RESISTANCE:
                // The RESISTANCE run, 106 to 111, follows the DAMAGE order of fire, earth, water,
                // wind and then adds light and dark. Values up to 127 still fit one varint byte. A
                // member numbered 128 or higher takes two bytes, for example 128 encodes as 0x80
                // 0x01, and readers decode either length the same way.
                ProtoWriter.WriteInt32(106, writer);
                break;
            case BATTLE_CONDITION.EARTH_RESISTANCE:
                ProtoWriter.WriteInt32(107, writer);
                break;
            case BATTLE_CONDITION.WATER_RESISTANCE:
                ProtoWriter.WriteInt32(108, writer);
                break;
            case BATTLE_CONDITION.WIND_RESISTANCE:
                ProtoWriter.WriteInt32(109, writer);
                break;
            case BATTLE_CONDITION.LIGHT_RESISTANCE:
                ProtoWriter.WriteInt32(110, writer);
                break;
            // DARK_RESISTANCE holds the highest wire value, 111. A new member should take a number
            // above it, because any number already used, or the skipped 25, would clash with how
            // older messages are read.
            case BATTLE_CONDITION.DARK_RESISTANCE:
                ProtoWriter.WriteInt32(111, writer);
                break;
            // Reached by any value with no case above. Examples are an integer cast to
            // BATTLE_CONDITION that matches no member, or a member added to the enum without a
            // matching line in this switch.
            default:
                // protobuf-net's helper throws for the unmapped value, so no number follows the
                // header written at the top. A caller that catches the exception is left with a
                // field-1 header and no value in writer.
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
}
