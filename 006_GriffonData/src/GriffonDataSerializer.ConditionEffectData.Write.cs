/*
 * Serializes a ConditionEffectData into protocol-buffer wire format through a ProtoWriter, as up
 * to three varint fields: 1 for type, 2 for actionType and 3 for param. Each field is written only
 * when its integer value is nonzero. The two enum fields go through their own member-to-number
 * tables rather than a cast, so the number on the wire can differ from the enum's underlying
 * value. The two tables are independent: a name present in both can carry different numbers, and a
 * value outside a table makes the method throw. Fields go out in ascending number order, and the
 * method keeps no state between calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel {
    /// <summary>
    /// Writes only field headers and values, with no length prefix or start and end markers of its
    /// own. There is no null check, so a null a fails at GetType with NullReferenceException before
    /// anything is written. An instance of a class derived from ConditionEffectData is refused by
    /// ThrowUnexpectedSubtype, also before any byte is written, since this method has no field that
    /// could record which derived type it was.
    /// </summary>
    private static void Write(ConditionEffectData a, ProtoWriter b) {
        // inspect for sub-type support
        if (a.GetType() != typeof(ConditionEffectData)) TypeModel.ThrowUnexpectedSubtype(typeof(ConditionEffectData), a.GetType());
        // write field items //
        // serializing field type: Solleren.Griffon.Network.BATTLE_CONDITION
        if ((int)(a.type) != 0) {
            // The zero test above checks the enum's underlying integer, not the table below. A
            // member whose underlying value is 0 is therefore never written, whatever number the
            // table gives it. Otherwise the header goes out first: field 1 with varint wire type
            // encodes as the single tag byte 0x08, that is (1 << 3) | 0.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            // The switch picks the wire number by member, so renumbering BATTLE_CONDITION's
            // underlying values leaves the wire format unchanged as long as this table stays the
            // same. A member with no case here falls to the default and throws. C# rejects
            // duplicate case values, so every member listed has a distinct underlying value.
            switch(a.type) {
                // UNUSING maps to 0, but this case runs only when UNUSING's underlying value is
                // nonzero. If that value is 0, the zero test skips field 1 and this case is never
                // reached.
                case Solleren.Griffon.Network.BATTLE_CONDITION.UNUSING: ProtoWriter.WriteInt32(0, b); break;
                // From SWOON_LEVEL1 (1) through PHYSICS_ATTACK (16), both tables in this method
                // give each name the same number, and that correspondence ends right after
                // PHYSICS_ATTACK.
                case Solleren.Griffon.Network.BATTLE_CONDITION.SWOON_LEVEL1: ProtoWriter.WriteInt32(1, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.SWOON_LEVEL2: ProtoWriter.WriteInt32(2, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PARALYSIS: ProtoWriter.WriteInt32(3, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ELECTRIC_SHOCK: ProtoWriter.WriteInt32(4, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FEAR: ProtoWriter.WriteInt32(5, b); break;
                // Worked example: type = FREEZE, with a nonzero underlying value, writes 0x08 and
                // then the varint 6 as the byte 0x06.
                case Solleren.Griffon.Network.BATTLE_CONDITION.FREEZE: ProtoWriter.WriteInt32(6, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.SLEEP: ProtoWriter.WriteInt32(7, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FAINTING: ProtoWriter.WriteInt32(8, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CHARM: ProtoWriter.WriteInt32(9, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RAGE: ProtoWriter.WriteInt32(10, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.SLOW: ProtoWriter.WriteInt32(11, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BLIND: ProtoWriter.WriteInt32(12, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CONFUSION: ProtoWriter.WriteInt32(13, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.STONE: ProtoWriter.WriteInt32(14, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.SILENCE: ProtoWriter.WriteInt32(15, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICS_ATTACK: ProtoWriter.WriteInt32(16, b); break;
                // PHYSICS_DEFENCE is 17 here but 20 in the actionType table, which places three
                // attack variants between PHYSICS_ATTACK and PHYSICS_DEFENCE. From here on, a
                // shared name cannot be assumed to share a number across the two fields.
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICS_DEFENCE: ProtoWriter.WriteInt32(17, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_ATTACK: ProtoWriter.WriteInt32(18, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_DEFENCE: ProtoWriter.WriteInt32(19, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MOVE_SPEED: ProtoWriter.WriteInt32(20, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICAL_INVALIDITY: ProtoWriter.WriteInt32(21, b); break;
                // POISON is 22 here and 33 in the actionType table.
                case Solleren.Griffon.Network.BATTLE_CONDITION.POISON: ProtoWriter.WriteInt32(22, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HIDE: ProtoWriter.WriteInt32(23, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.INVINCIBLE: ProtoWriter.WriteInt32(24, b); break;
                // CANT_TOUCH is sent as 26, and no case in this table sends 25. The reader's
                // table must match this pairing exactly, not a count of the members.
                case Solleren.Griffon.Network.BATTLE_CONDITION.CANT_TOUCH: ProtoWriter.WriteInt32(26, b); break;
                // After the jump over 25, numbering resumes one step at a time from 27 up to 111
                // with no further gaps.
                case Solleren.Griffon.Network.BATTLE_CONDITION.SUPER_ARMOR: ProtoWriter.WriteInt32(27, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RECOVER: ProtoWriter.WriteInt32(28, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FIRE_DEFENCE: ProtoWriter.WriteInt32(29, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WATER_DEFENCE: ProtoWriter.WriteInt32(30, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WIND_DEFENCE: ProtoWriter.WriteInt32(31, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.EARTH_DEFENCE: ProtoWriter.WriteInt32(32, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGIC_INVALID: ProtoWriter.WriteInt32(33, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DEADLY_POISON: ProtoWriter.WriteInt32(34, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BIND: ProtoWriter.WriteInt32(35, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GUARD: ProtoWriter.WriteInt32(36, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CANT_HIT: ProtoWriter.WriteInt32(37, b); break;
                // EXPERIENCE_UP, like DROPRATE_UP, MAX_HP, MONEY_UP and JEWEL_UP further down, has
                // no member of the same name in the ConditionAction table.
                case Solleren.Griffon.Network.BATTLE_CONDITION.EXPERIENCE_UP: ProtoWriter.WriteInt32(38, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DROPRATE_UP: ProtoWriter.WriteInt32(39, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.SHORTENING_COOL_TIME: ProtoWriter.WriteInt32(40, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.REGENERATION_HP: ProtoWriter.WriteInt32(41, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_HIT: ProtoWriter.WriteInt32(42, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_EVASION: ProtoWriter.WriteInt32(43, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FIRE_ATTACK: ProtoWriter.WriteInt32(44, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WATER_ATTACK: ProtoWriter.WriteInt32(45, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WIND_ATTACK: ProtoWriter.WriteInt32(46, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.EARTH_ATTACK: ProtoWriter.WriteInt32(47, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAX_HP: ProtoWriter.WriteInt32(48, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MONEY_UP: ProtoWriter.WriteInt32(49, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FORTRESS: ProtoWriter.WriteInt32(50, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_INVALIDITY: ProtoWriter.WriteInt32(51, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ATTRIBUTE_INVALIDITY: ProtoWriter.WriteInt32(52, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICAL_ABSORPTION: ProtoWriter.WriteInt32(53, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_ABSORPTION: ProtoWriter.WriteInt32(54, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ATTRIBUTE_ABSORPTION: ProtoWriter.WriteInt32(55, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.JEWEL_UP: ProtoWriter.WriteInt32(56, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RAREPOINT_UP: ProtoWriter.WriteInt32(57, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.STAMINA_CONSUMPTION_DOWN: ProtoWriter.WriteInt32(58, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RAREDROP_UP: ProtoWriter.WriteInt32(59, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GUILDQUEST_BONUSRATE: ProtoWriter.WriteInt32(60, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BOSS_MONSTER_WEAKENING: ProtoWriter.WriteInt32(61, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RARE_MONSTER_ENCOUNTER: ProtoWriter.WriteInt32(62, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GRAVITATE: ProtoWriter.WriteInt32(63, b); break;
                // RATE_STRENGTH through RATE_AGILITY take 64 to 69 here and 79 to 84 in the
                // actionType table, in the same order.
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_STRENGTH: ProtoWriter.WriteInt32(64, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_M_ATTACK: ProtoWriter.WriteInt32(65, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_VITALITY: ProtoWriter.WriteInt32(66, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_M_DEFENCE: ProtoWriter.WriteInt32(67, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_DEXTERITY: ProtoWriter.WriteInt32(68, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_AGILITY: ProtoWriter.WriteInt32(69, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICAL_DAMAGE_REDUCE: ProtoWriter.WriteInt32(70, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_DAMAGE_REDUCE: ProtoWriter.WriteInt32(71, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ABLAZE: ProtoWriter.WriteInt32(72, b); break;
                // The DAMAGE_ run orders elements as fire, earth, water, wind, while the attack
                // and defence runs above use fire, water, wind, earth. An offset within one run
                // does not carry over to another.
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_NORMAL: ProtoWriter.WriteInt32(73, b); break;
                // DAMAGE_FIRE is 74 here and 90 in the actionType table, and it is the only
                // DAMAGE_ name that table has.
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_FIRE: ProtoWriter.WriteInt32(74, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_EARTH: ProtoWriter.WriteInt32(75, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_WATER: ProtoWriter.WriteInt32(76, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_WIND: ProtoWriter.WriteInt32(77, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BATTLE_BASICSTATUS: ProtoWriter.WriteInt32(78, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.COMPOSITION_ITEM_DROPRATE_UP: ProtoWriter.WriteInt32(79, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WEAK_ATTRIBUTE_PROBABILITY_REDUCE: ProtoWriter.WriteInt32(80, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HELPQUEST_RAREPOINT_BONUS_RATE: ProtoWriter.WriteInt32(81, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CAMPAIGN_GUILDQUEST_GUILDPOINT_BONUS_RATE: ProtoWriter.WriteInt32(82, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CAMPAIGN_EVENTQUEST_EVENTPOINT_BONUS_RATE: ProtoWriter.WriteInt32(83, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BUILDING_DAMAGE_REDUCE: ProtoWriter.WriteInt32(84, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICS_ATTACK_INVALID_BUILDING: ProtoWriter.WriteInt32(85, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_ATTACK_INVALID_BUILDING: ProtoWriter.WriteInt32(86, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RATE_HIT_INVALID_BUILDING: ProtoWriter.WriteInt32(87, b); break;
                // ENDURANCE, BREAK_STACK and RAGE_STACK take 88 to 90 here and 91 to 93 in the
                // actionType table: same order, offset by three.
                case Solleren.Griffon.Network.BATTLE_CONDITION.ENDURANCE: ProtoWriter.WriteInt32(88, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BREAK_STACK: ProtoWriter.WriteInt32(89, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RAGE_STACK: ProtoWriter.WriteInt32(90, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICS_ATTACK_TO_MOB: ProtoWriter.WriteInt32(91, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PHYSICS_ATTACK_TO_EXCEPT_MOB: ProtoWriter.WriteInt32(92, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_ATTACK_TO_MOB: ProtoWriter.WriteInt32(93, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAGICAL_ATTACK_TO_EXCEPT_MOB: ProtoWriter.WriteInt32(94, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RECOVERY_FIX_HP: ProtoWriter.WriteInt32(95, b); break;
                // SENTENCE_OF_DEATH is 96 here and 94 in the actionType table.
                case Solleren.Griffon.Network.BATTLE_CONDITION.SENTENCE_OF_DEATH: ProtoWriter.WriteInt32(96, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LIGHT_ATTACK: ProtoWriter.WriteInt32(97, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DARK_ATTACK: ProtoWriter.WriteInt32(98, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LIGHT_DEFENCE: ProtoWriter.WriteInt32(99, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DARK_DEFENCE: ProtoWriter.WriteInt32(100, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PASSIVE_SKLL_INSPIRATION_RATE_UP: ProtoWriter.WriteInt32(101, b); break;
                // ENDURANCE_AVAILABLE appears only in this table.
                case Solleren.Griffon.Network.BATTLE_CONDITION.ENDURANCE_AVAILABLE: ProtoWriter.WriteInt32(102, b); break;
                // Horizontal comes before vertical here (103, 104). The actionType table lists
                // them the other way round (vertical 102, horizontal 103), so only the horizontal
                // one has the same number in both fields.
                case Solleren.Griffon.Network.BATTLE_CONDITION.EXTERNAL_HORIZONTAL_FORCE: ProtoWriter.WriteInt32(103, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.EXTERNAL_VERTICAL_FORCE: ProtoWriter.WriteInt32(104, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.STANDBY_ENDURANCE: ProtoWriter.WriteInt32(105, b); break;
                // The six resistances run from 106 to 111 here and from 104 to 109 in the
                // actionType table: same order, offset by two. DARK_RESISTANCE at 111 is the
                // highest number this method writes for either enum.
                case Solleren.Griffon.Network.BATTLE_CONDITION.FIRE_RESISTANCE: ProtoWriter.WriteInt32(106, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.EARTH_RESISTANCE: ProtoWriter.WriteInt32(107, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WATER_RESISTANCE: ProtoWriter.WriteInt32(108, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WIND_RESISTANCE: ProtoWriter.WriteInt32(109, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LIGHT_RESISTANCE: ProtoWriter.WriteInt32(110, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DARK_RESISTANCE: ProtoWriter.WriteInt32(111, b); break;
                // Reached by any value with no case above, such as an integer cast to
                // BATTLE_CONDITION; ThrowEnumException throws instead of writing a number. The
                // field 1 header has already been written to the writer when this throws.
                default: ProtoWriter.ThrowEnumException(b, a.type); break;
            }
        }
        // serializing field actionType: ConditionAction
        if ((int)(a.actionType) != 0) {
            // Field 2 uses the same zero test on the underlying integer, then writes the tag byte
            // 0x10, that is (2 << 3) | 0.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            // ConditionAction has its own table, numbered 0 to 110 with no gaps and separate from
            // the BATTLE_CONDITION table. Decoding field 2 must use this pairing, not field 1's.
            switch(a.actionType) {
                // NONE is written as 0. Because of the zero check above, it is only
                // written when its underlying integer is not zero. When that integer is zero, the
                // field is omitted and the reader falls back to the enum default.
                case ConditionAction.NONE: ProtoWriter.WriteInt32(0, b); break;
                case ConditionAction.SWOON_LEVEL1: ProtoWriter.WriteInt32(1, b); break;
                case ConditionAction.SWOON_LEVEL2: ProtoWriter.WriteInt32(2, b); break;
                case ConditionAction.PARALYSIS: ProtoWriter.WriteInt32(3, b); break;
                case ConditionAction.ELECTRIC_SHOCK: ProtoWriter.WriteInt32(4, b); break;
                case ConditionAction.FEAR: ProtoWriter.WriteInt32(5, b); break;
                case ConditionAction.FREEZE: ProtoWriter.WriteInt32(6, b); break;
                case ConditionAction.SLEEP: ProtoWriter.WriteInt32(7, b); break;
                case ConditionAction.FAINTING: ProtoWriter.WriteInt32(8, b); break;
                case ConditionAction.CHARM: ProtoWriter.WriteInt32(9, b); break;
                case ConditionAction.RAGE: ProtoWriter.WriteInt32(10, b); break;
                case ConditionAction.SLOW: ProtoWriter.WriteInt32(11, b); break;
                case ConditionAction.BLIND: ProtoWriter.WriteInt32(12, b); break;
                case ConditionAction.CONFUSION: ProtoWriter.WriteInt32(13, b); break;
                case ConditionAction.STONE: ProtoWriter.WriteInt32(14, b); break;
                case ConditionAction.SILENCE: ProtoWriter.WriteInt32(15, b); break;
                case ConditionAction.PHYSICS_ATTACK: ProtoWriter.WriteInt32(16, b); break;
                // PHYSICS_ATTACK_INVALID_BUILDING is 17 here but 85 in the type table. The two
                // TO_MOB variants follow it at 18 and 19, versus 91 and 92 there.
                case ConditionAction.PHYSICS_ATTACK_INVALID_BUILDING: ProtoWriter.WriteInt32(17, b); break;
                case ConditionAction.PHYSICS_ATTACK_TO_MOB: ProtoWriter.WriteInt32(18, b); break;
                case ConditionAction.PHYSICS_ATTACK_TO_EXCEPT_MOB: ProtoWriter.WriteInt32(19, b); break;
                case ConditionAction.PHYSICS_DEFENCE: ProtoWriter.WriteInt32(20, b); break;
                case ConditionAction.PHYSICAL_ABSORPTION: ProtoWriter.WriteInt32(21, b); break;
                case ConditionAction.MAGICAL_ATTACK: ProtoWriter.WriteInt32(22, b); break;
                case ConditionAction.MAGICAL_ATTACK_INVALID_BUILDING: ProtoWriter.WriteInt32(23, b); break;
                case ConditionAction.MAGICAL_ATTACK_TO_MOB: ProtoWriter.WriteInt32(24, b); break;
                case ConditionAction.MAGICAL_ATTACK_TO_EXCEPT_MOB: ProtoWriter.WriteInt32(25, b); break;
                case ConditionAction.MAGICAL_DEFENCE: ProtoWriter.WriteInt32(26, b); break;
                case ConditionAction.MAGICAL_ABSORPTION: ProtoWriter.WriteInt32(27, b); break;
                case ConditionAction.ATTRIBUTE_ABSORPTION: ProtoWriter.WriteInt32(28, b); break;
                case ConditionAction.MOVE_SPEED: ProtoWriter.WriteInt32(29, b); break;
                case ConditionAction.PHYSICAL_INVALIDITY: ProtoWriter.WriteInt32(30, b); break;
                case ConditionAction.MAGICAL_INVALIDITY: ProtoWriter.WriteInt32(31, b); break;
                case ConditionAction.ATTRIBUTE_INVALIDITY: ProtoWriter.WriteInt32(32, b); break;
                case ConditionAction.POISON: ProtoWriter.WriteInt32(33, b); break;
                case ConditionAction.DEADLY_POISON: ProtoWriter.WriteInt32(34, b); break;
                case ConditionAction.HIDE: ProtoWriter.WriteInt32(35, b); break;
                case ConditionAction.INVINCIBLE: ProtoWriter.WriteInt32(36, b); break;
                case ConditionAction.BIND: ProtoWriter.WriteInt32(37, b); break;
                // CANT_TOUCH is 38 in this table, unlike 26 for field 1, and this table leaves no
                // gap around it.
                case ConditionAction.CANT_TOUCH: ProtoWriter.WriteInt32(38, b); break;
                case ConditionAction.SUPER_ARMOR: ProtoWriter.WriteInt32(39, b); break;
                case ConditionAction.GUARD: ProtoWriter.WriteInt32(40, b); break;
                case ConditionAction.CANT_HIT: ProtoWriter.WriteInt32(41, b); break;
                case ConditionAction.RECOVER: ProtoWriter.WriteInt32(42, b); break;
                case ConditionAction.FIRE_DEFENCE: ProtoWriter.WriteInt32(43, b); break;
                case ConditionAction.WATER_DEFENCE: ProtoWriter.WriteInt32(44, b); break;
                case ConditionAction.WIND_DEFENCE: ProtoWriter.WriteInt32(45, b); break;
                case ConditionAction.EARTH_DEFENCE: ProtoWriter.WriteInt32(46, b); break;
                case ConditionAction.LIGHT_DEFENCE: ProtoWriter.WriteInt32(47, b); break;
                case ConditionAction.DARK_DEFENCE: ProtoWriter.WriteInt32(48, b); break;
                case ConditionAction.MAGIC_INVALID: ProtoWriter.WriteInt32(49, b); break;
                case ConditionAction.RATE_HIT: ProtoWriter.WriteInt32(50, b); break;
                case ConditionAction.RATE_HIT_INVALID_BUILDING: ProtoWriter.WriteInt32(51, b); break;
                case ConditionAction.RATE_EVASION: ProtoWriter.WriteInt32(52, b); break;
                case ConditionAction.FIRE_ATTACK: ProtoWriter.WriteInt32(53, b); break;
                case ConditionAction.WATER_ATTACK: ProtoWriter.WriteInt32(54, b); break;
                case ConditionAction.WIND_ATTACK: ProtoWriter.WriteInt32(55, b); break;
                case ConditionAction.EARTH_ATTACK: ProtoWriter.WriteInt32(56, b); break;
                case ConditionAction.LIGHT_ATTACK: ProtoWriter.WriteInt32(57, b); break;
                case ConditionAction.DARK_ATTACK: ProtoWriter.WriteInt32(58, b); break;
                // KNOCKBACK, the BLOW_OFF and KNOCKBACK_FAINT runs, PULL_IN, CHARACTER_THROUGH,
                // CLUTCH_RELEASE and SWALLOW_RELEASE appear only in this table. For example,
                // BLOW_OFF_30 is written as 0x10 0x3D, since 61 is 0x3D.
                case ConditionAction.KNOCKBACK: ProtoWriter.WriteInt32(59, b); break;
                case ConditionAction.BLOW_OFF_0: ProtoWriter.WriteInt32(60, b); break;
                case ConditionAction.BLOW_OFF_30: ProtoWriter.WriteInt32(61, b); break;
                case ConditionAction.BLOW_OFF_60: ProtoWriter.WriteInt32(62, b); break;
                case ConditionAction.BLOW_OFF_90: ProtoWriter.WriteInt32(63, b); break;
                case ConditionAction.BLOW_OFF_BACK: ProtoWriter.WriteInt32(64, b); break;
                case ConditionAction.BLOW_OFF_WEAK_0: ProtoWriter.WriteInt32(65, b); break;
                case ConditionAction.BLOW_OFF_WEAK_30: ProtoWriter.WriteInt32(66, b); break;
                case ConditionAction.BLOW_OFF_WEAK_60: ProtoWriter.WriteInt32(67, b); break;
                case ConditionAction.BLOW_OFF_WEAK_90: ProtoWriter.WriteInt32(68, b); break;
                case ConditionAction.KNOCKBACK_FAINT_LV1: ProtoWriter.WriteInt32(69, b); break;
                case ConditionAction.KNOCKBACK_FAINT_LV2: ProtoWriter.WriteInt32(70, b); break;
                case ConditionAction.KNOCKBACK_FAINT_LV3: ProtoWriter.WriteInt32(71, b); break;
                case ConditionAction.ACTIVE_SUPER_ARMOR: ProtoWriter.WriteInt32(72, b); break;
                case ConditionAction.RECOVERY_HP: ProtoWriter.WriteInt32(73, b); break;
                case ConditionAction.RECOVERY_CONDITION: ProtoWriter.WriteInt32(74, b); break;
                case ConditionAction.RECOVERY_COOL_TIME: ProtoWriter.WriteInt32(75, b); break;
                case ConditionAction.PULL_IN: ProtoWriter.WriteInt32(76, b); break;
                case ConditionAction.FORTRESS: ProtoWriter.WriteInt32(77, b); break;
                case ConditionAction.GRAVITATE: ProtoWriter.WriteInt32(78, b); break;
                case ConditionAction.RATE_STRENGTH: ProtoWriter.WriteInt32(79, b); break;
                case ConditionAction.RATE_M_ATTACK: ProtoWriter.WriteInt32(80, b); break;
                case ConditionAction.RATE_VITALITY: ProtoWriter.WriteInt32(81, b); break;
                case ConditionAction.RATE_M_DEFENCE: ProtoWriter.WriteInt32(82, b); break;
                case ConditionAction.RATE_DEXTERITY: ProtoWriter.WriteInt32(83, b); break;
                case ConditionAction.RATE_AGILITY: ProtoWriter.WriteInt32(84, b); break;
                case ConditionAction.PHYSICAL_DAMAGE_REDUCE: ProtoWriter.WriteInt32(85, b); break;
                case ConditionAction.MAGICAL_DAMAGE_REDUCE: ProtoWriter.WriteInt32(86, b); break;
                case ConditionAction.BUILDING_DAMAGE_REDUCE: ProtoWriter.WriteInt32(87, b); break;
                case ConditionAction.ABLAZE: ProtoWriter.WriteInt32(88, b); break;
                case ConditionAction.WEAK_ATTRIBUTE_PROBABILITY_REDUCE: ProtoWriter.WriteInt32(89, b); break;
                case ConditionAction.DAMAGE_FIRE: ProtoWriter.WriteInt32(90, b); break;
                case ConditionAction.ENDURANCE: ProtoWriter.WriteInt32(91, b); break;
                case ConditionAction.BREAK_STACK: ProtoWriter.WriteInt32(92, b); break;
                case ConditionAction.RAGE_STACK: ProtoWriter.WriteInt32(93, b); break;
                case ConditionAction.SENTENCE_OF_DEATH: ProtoWriter.WriteInt32(94, b); break;
                case ConditionAction.SHORTENING_COOL_TIME: ProtoWriter.WriteInt32(95, b); break;
                case ConditionAction.REGENERATION_HP: ProtoWriter.WriteInt32(96, b); break;
                case ConditionAction.CHARACTER_THROUGH: ProtoWriter.WriteInt32(97, b); break;
                case ConditionAction.STANDBY_ENDURANCE: ProtoWriter.WriteInt32(98, b); break;
                case ConditionAction.INVINCIBLE_VANISHED: ProtoWriter.WriteInt32(99, b); break;
                case ConditionAction.CLUTCH_RELEASE: ProtoWriter.WriteInt32(100, b); break;
                case ConditionAction.SWALLOW_RELEASE: ProtoWriter.WriteInt32(101, b); break;
                case ConditionAction.EXTERNAL_VERTICAL_FORCE: ProtoWriter.WriteInt32(102, b); break;
                case ConditionAction.EXTERNAL_HORIZONTAL_FORCE: ProtoWriter.WriteInt32(103, b); break;
                case ConditionAction.FIRE_RESISTANCE: ProtoWriter.WriteInt32(104, b); break;
                case ConditionAction.EARTH_RESISTANCE: ProtoWriter.WriteInt32(105, b); break;
                case ConditionAction.WATER_RESISTANCE: ProtoWriter.WriteInt32(106, b); break;
                case ConditionAction.WIND_RESISTANCE: ProtoWriter.WriteInt32(107, b); break;
                case ConditionAction.LIGHT_RESISTANCE: ProtoWriter.WriteInt32(108, b); break;
                case ConditionAction.DARK_RESISTANCE: ProtoWriter.WriteInt32(109, b); break;
                // MAX has a case like any other member and is written as 110, the highest number
                // in this table, so a MAX value is serialized rather than rejected.
                case ConditionAction.MAX: ProtoWriter.WriteInt32(110, b); break;
                // This is the same failure path as field 1: any actionType value without a case
                // throws after the field 2 header is written. A nonzero type has already been
                // fully written by then.
                default: ProtoWriter.ThrowEnumException(b, a.actionType); break;
            }
        }
        // serializing field param: Int32
        var i = a.param;
        // param is written as field 3 only when nonzero. A zero param leaves no bytes, so a reader
        // that starts the field at 0 gets 0 back.
        if (i != default(Int32)) {
            // The tag byte for field 3 with varint wire type is 0x18, that is (3 << 3) | 0.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            // WriteInt32 writes the value as a plain varint with no zigzag step: 5 becomes the
            // single byte 0x05, 300 becomes 0xAC 0x02, and any negative value is sign-extended to
            // 64 bits and takes ten bytes. Full example: type FREEZE, actionType FEAR and param 5,
            // with nonzero underlying enum values, give 08 06 10 05 18 05.
            ProtoWriter.WriteInt32(i, b);
        }
    }
}
