using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel {
    /// <summary>
    /// Writes one ConditionEffectData as protobuf fields 1 (type), 2 (actionType) and 3 (param),
    /// each as a varint, in that order. A field is left out when its value is zero, so a record
    /// with all three at zero produces no bytes at all. The reader must use the same field numbers
    /// and the same enum-to-number tables for the round trip to hold. Before any field is written,
    /// only the exact ConditionEffectData type is accepted. A derived instance throws through
    /// ThrowUnexpectedSubtype, because this fixed layout has no slot for extra members.
    /// </summary>
    private static void Write(ConditionEffectData a, ProtoWriter b) {
        // inspect for sub-type support
        if (a.GetType() != typeof(ConditionEffectData)) TypeModel.ThrowUnexpectedSubtype(typeof(ConditionEffectData), a.GetType());
        // write field items //
        // serializing field type: Solleren.Griffon.Network.BATTLE_CONDITION
        if ((int)(a.type) != 0) {
            // The header goes out before the switch checks the value. If the switch then throws,
            // the writer is left holding a field tag with no value after it. The output from that
            // writer should therefore be thrown away, not sent.
            ProtoWriter.WriteFieldHeader(1, WireType.Varint, b);
            // The number sent is taken from this table, not from the enum's own integer. The check
            // above tests the cast integer, while this switch picks the wire value. So a member
            // whose underlying integer is 0 never reaches this point and the field is dropped,
            // whatever number the table gives it. On the reading side, an absent field 1 leaves
            // type at the default of its enum.
            switch(a.type) {
                // Each case is a fixed pairing between a member and a wire number, and the reader
                // decodes with the same pairing. Renaming a member changes nothing on the wire.
                // Changing a number here, or reusing one for another member, changes what the
                // other side decodes for every record that carries it.
                case Solleren.Griffon.Network.BATTLE_CONDITION.SLEEP: ProtoWriter.WriteInt32(0, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FORGET: ProtoWriter.WriteInt32(1, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.POISION: ProtoWriter.WriteInt32(2, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PARALYSIS: ProtoWriter.WriteInt32(3, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CONVERSION: ProtoWriter.WriteInt32(4, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CHANGE_STATS_SINGLE: ProtoWriter.WriteInt32(5, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CHANGE_STATS_ALL: ProtoWriter.WriteInt32(6, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HEALING: ProtoWriter.WriteInt32(7, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.POISION_DAMAGE: ProtoWriter.WriteInt32(8, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LEVEL: ProtoWriter.WriteInt32(9, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BARRIER_SELF: ProtoWriter.WriteInt32(10, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.INVINCIBLE: ProtoWriter.WriteInt32(11, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ADMIRATION_MARK: ProtoWriter.WriteInt32(12, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ADMIRABLE_MARK_EFFECT: ProtoWriter.WriteInt32(13, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ADMIRABLE_MARK_ATTACK: ProtoWriter.WriteInt32(14, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ADMIRABLE_MARK_ATTACKED: ProtoWriter.WriteInt32(15, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RECOVERED: ProtoWriter.WriteInt32(16, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.SHORTAGED: ProtoWriter.WriteInt32(17, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICEL_OFF_ATTACK_SELF: ProtoWriter.WriteInt32(18, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICEL_OFF_ATTACK_TARGET: ProtoWriter.WriteInt32(19, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICEL_OFF_ATTACKED_SELF: ProtoWriter.WriteInt32(20, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICEL_OFF_ATTACKED_TARGET: ProtoWriter.WriteInt32(21, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HIT_RATE_OFF_SELF: ProtoWriter.WriteInt32(22, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HIT_RATE_OFF_TARGET: ProtoWriter.WriteInt32(23, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.AVOID_OFF_SELF: ProtoWriter.WriteInt32(24, b); break;
                // AVOID_OFF_TARGET is sent as 26, and no case in this table sends 25. The reader's
                // table must match this pairing exactly, not a count of the members.
                case Solleren.Griffon.Network.BATTLE_CONDITION.AVOID_OFF_TARGET: ProtoWriter.WriteInt32(26, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RISK_RATE_OFF_SELF: ProtoWriter.WriteInt32(27, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RISK_RATE_OFF_TARGET: ProtoWriter.WriteInt32(28, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CLOSE_RANGE_ATTACK_MEAL: ProtoWriter.WriteInt32(29, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ONLY_LONG_RANGE_ATTACK_CLOSE_RANGE_ATTACK_OFF: ProtoWriter.WriteInt32(30, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ONLY_LONG_RANGE_ATTACK_LONG_RANGE_ATTACK_OFF: ProtoWriter.WriteInt32(31, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LONG_RANGE_ATTACK_ACCURACY_UP: ProtoWriter.WriteInt32(32, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LONG_RANGE_ATTACK_EXPLOSION_RANGE_UP: ProtoWriter.WriteInt32(33, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LONG_RANGE_ATTACK_EXPLOSION_RANGE_DOWN: ProtoWriter.WriteInt32(34, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CHANGE_MEAL: ProtoWriter.WriteInt32(35, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BUT_IN: ProtoWriter.WriteInt32(36, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.INVALIDATION_TERRAIN: ProtoWriter.WriteInt32(37, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MAP_THROUGH: ProtoWriter.WriteInt32(38, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.STRENGTHENED_THROUGH: ProtoWriter.WriteInt32(39, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.WEAKENED_THROUGH: ProtoWriter.WriteInt32(40, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PRIORITY_BOTHER: ProtoWriter.WriteInt32(41, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CHASE_REACT_POSIBILITY_UP: ProtoWriter.WriteInt32(42, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RANDOM_TARGET: ProtoWriter.WriteInt32(43, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BODY_ATTACK: ProtoWriter.WriteInt32(44, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FIGHT_SPIRIT_ON: ProtoWriter.WriteInt32(45, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HEAVENS_TONE_PERFORMANCE: ProtoWriter.WriteInt32(46, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_REACTIVE_ON: ProtoWriter.WriteInt32(47, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LEECH: ProtoWriter.WriteInt32(48, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_RATE_OFF: ProtoWriter.WriteInt32(49, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_VALUE_OFF: ProtoWriter.WriteInt32(50, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICAL_INCREASED_SELF: ProtoWriter.WriteInt32(51, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICAL_INCREASED_TARGET: ProtoWriter.WriteInt32(52, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HIT_RATE_INCREASED_SELF: ProtoWriter.WriteInt32(53, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HIT_RATE_INCREASED_TARGET: ProtoWriter.WriteInt32(54, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.AVOID_INCREASED_SELF: ProtoWriter.WriteInt32(55, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.AVOID_INCREASED_TARGET: ProtoWriter.WriteInt32(56, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RISK_RATE_INCREASED_SELF: ProtoWriter.WriteInt32(57, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RISK_RATE_INCREASED_TARGET: ProtoWriter.WriteInt32(58, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ATTACK_TARGET_SELF: ProtoWriter.WriteInt32(59, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGED_SELF_SELF: ProtoWriter.WriteInt32(60, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGED_TARGET_SELF: ProtoWriter.WriteInt32(61, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GUTS_2: ProtoWriter.WriteInt32(62, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GUTS_4: ProtoWriter.WriteInt32(63, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RECOIL_ATTACK: ProtoWriter.WriteInt32(64, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RECOIL_ATTACKED: ProtoWriter.WriteInt32(65, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_AVOID: ProtoWriter.WriteInt32(66, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DYING_MESSAGE: ProtoWriter.WriteInt32(67, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.FORBID_CONDITION_CHANGE: ProtoWriter.WriteInt32(68, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ADMIRATION_MARK_SELF: ProtoWriter.WriteInt32(69, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.PENETRATION: ProtoWriter.WriteInt32(70, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ABSOLUTE_SUCCESS_FOR_FISHING: ProtoWriter.WriteInt32(71, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HEAVYTHROW_SYSTEM: ProtoWriter.WriteInt32(72, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HEAVYTHROW_RESIST: ProtoWriter.WriteInt32(73, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DEPENDING_TO_MOVING_COMMAND: ProtoWriter.WriteInt32(74, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.MATERIAL_USE_EFFECT: ProtoWriter.WriteInt32(75, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_RATE_OFF_RANGE: ProtoWriter.WriteInt32(76, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_VALUE_OFF_RANGE: ProtoWriter.WriteInt32(77, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICAL_INCREASED_SELF_RANGE: ProtoWriter.WriteInt32(78, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CRITICAL_INCREASED_TARGET_RANGE: ProtoWriter.WriteInt32(79, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HIT_RATE_INCREASED_SELF_RANGE: ProtoWriter.WriteInt32(80, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.HIT_RATE_INCREASED_TARGET_RANGE: ProtoWriter.WriteInt32(81, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.AVOID_INCREASED_SELF_RANGE: ProtoWriter.WriteInt32(82, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.AVOID_INCREASED_TARGET_RANGE: ProtoWriter.WriteInt32(83, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RISK_RATE_INCREASED_SELF_RANGE: ProtoWriter.WriteInt32(84, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RISK_RATE_INCREASED_TARGET_RANGE: ProtoWriter.WriteInt32(85, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GUTS_1: ProtoWriter.WriteInt32(86, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GUTS_3: ProtoWriter.WriteInt32(87, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.BEING_POSITION_CHANGE: ProtoWriter.WriteInt32(88, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GRAPPLING_TECHNIQUE_RANGE: ProtoWriter.WriteInt32(89, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.TERRAIN_ON_THE_ART_RANGE: ProtoWriter.WriteInt32(90, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.TERRAIN_ON_THE_ART_SELF_RANGE: ProtoWriter.WriteInt32(91, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.TERRAIN_ON_THE_ART_TARGET_RANGE: ProtoWriter.WriteInt32(92, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_RATE_OFF_SELF: ProtoWriter.WriteInt32(93, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DAMAGE_VALUE_OFF_SELF: ProtoWriter.WriteInt32(94, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.SLEEP_SELF: ProtoWriter.WriteInt32(95, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.UNCONDITIONAL_SRIKE_ROOM: ProtoWriter.WriteInt32(96, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.TERRAIN_CHANGE_ROOM: ProtoWriter.WriteInt32(97, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.GUARD_THAN_POSIBILITY_DOWN: ProtoWriter.WriteInt32(98, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.RECIEVE_DAMAGE_NEGATIVE: ProtoWriter.WriteInt32(99, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DEAD_IMMEDIATE: ProtoWriter.WriteInt32(100, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.DIRECT_DAMAGE: ProtoWriter.WriteInt32(101, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CP_CHANGE: ProtoWriter.WriteInt32(102, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.TARGET_CP_CHANGE: ProtoWriter.WriteInt32(103, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.TRAP_INVALD: ProtoWriter.WriteInt32(104, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.EX_HAND_THROW: ProtoWriter.WriteInt32(105, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.IS_GHOST: ProtoWriter.WriteInt32(106, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CHANGE_SYMBIOSIS_PARTNERS: ProtoWriter.WriteInt32(107, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.ADD_EQUIP_MEAL: ProtoWriter.WriteInt32(108, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.CLOSE_ATTACK_MEAL_CHANGE: ProtoWriter.WriteInt32(109, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.LONG_ATTACK_MEAL_CHANGE: ProtoWriter.WriteInt32(110, b); break;
                case Solleren.Griffon.Network.BATTLE_CONDITION.TAME_WITHOUT_RESTRICTIONS: ProtoWriter.WriteInt32(111, b); break;
                // This is reached for any value with no case above. That includes an integer cast
                // into the enum without a named member, and a member added to BATTLE_CONDITION
                // without a line added here. ThrowEnumException stops the write instead of sending
                // a number the reader could not map. A new member therefore needs its own case,
                // with a wire number not used by any other case, before records holding it can be
                // written.
                default: ProtoWriter.ThrowEnumException(b, a.type); break;
            }
        }
        // serializing field actionType: ConditionAction
        if ((int)(a.actionType) != 0) {
            // This is field 2 with the same scheme as field 1. It is skipped when the cast integer
            // of actionType is zero, and otherwise sent as the number chosen in the switch below.
            // As above, the header is written before the value is checked.
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, b);
            // The ConditionAction numbers here run without a gap from 0 to 110, each member mapped
            // to one wire number. The reader must decode with this same table. Inserting a member
            // in the middle and shifting the later numbers would change the meaning of every
            // stored or in-flight record that uses those numbers.
            switch(a.actionType) {
                // FOLLOW_THROUGH is written as 0. Because of the zero check above, it is only
                // written when its underlying integer is not zero. When that integer is zero, the
                // field is omitted and the reader falls back to the enum default.
                case ConditionAction.FOLLOW_THROUGH: ProtoWriter.WriteInt32(0, b); break;
                case ConditionAction.HEAVY_DAMAGE: ProtoWriter.WriteInt32(1, b); break;
                case ConditionAction.HELP: ProtoWriter.WriteInt32(2, b); break;
                case ConditionAction.SABOTAGE: ProtoWriter.WriteInt32(3, b); break;
                case ConditionAction.LINE_JUMP: ProtoWriter.WriteInt32(4, b); break;
                case ConditionAction.BARRIER: ProtoWriter.WriteInt32(5, b); break;
                case ConditionAction.ARMORED_LIGA_ATK_UP: ProtoWriter.WriteInt32(6, b); break;
                case ConditionAction.ARMORED_LIGA_DEF_UP: ProtoWriter.WriteInt32(7, b); break;
                case ConditionAction.ARMORED_LIGA_ATK_DOWN: ProtoWriter.WriteInt32(8, b); break;
                case ConditionAction.ARMORED_LIGA_DEF_DOWN: ProtoWriter.WriteInt32(9, b); break;
                case ConditionAction.ARMORED_HEAVY_DAMAGE: ProtoWriter.WriteInt32(10, b); break;
                case ConditionAction.ARMORED_FOLLOW: ProtoWriter.WriteInt32(11, b); break;
                case ConditionAction.ARMORED_ABBUATE: ProtoWriter.WriteInt32(12, b); break;
                case ConditionAction.ARMORED_INVALID_DEBUFF: ProtoWriter.WriteInt32(13, b); break;
                case ConditionAction.ARMORED_DEBUFF_ACTIVE: ProtoWriter.WriteInt32(14, b); break;
                case ConditionAction.ARMORED_REVIVAL: ProtoWriter.WriteInt32(15, b); break;
                case ConditionAction.ARMORED_DIRTY_ATTACK: ProtoWriter.WriteInt32(16, b); break;
                case ConditionAction.ARMORED_BIND: ProtoWriter.WriteInt32(17, b); break;
                case ConditionAction.ARMORED_GAURDIAN: ProtoWriter.WriteInt32(18, b); break;
                case ConditionAction.ARMORED_EVILENFORCE: ProtoWriter.WriteInt32(19, b); break;
                case ConditionAction.ARMORED_SPIT: ProtoWriter.WriteInt32(20, b); break;
                case ConditionAction.ARMORED_GEOTUMOY_ATTACK: ProtoWriter.WriteInt32(21, b); break;
                case ConditionAction.ARMORED_PARRY: ProtoWriter.WriteInt32(22, b); break;
                case ConditionAction.ARMORED_PSYCOHANDING_ATK: ProtoWriter.WriteInt32(23, b); break;
                case ConditionAction.ARMORED_PSYCOHANDING_DEF: ProtoWriter.WriteInt32(24, b); break;
                case ConditionAction.ARMORED_AVOID_AVOID: ProtoWriter.WriteInt32(25, b); break;
                case ConditionAction.ARMORED_AVOID_ATTACK: ProtoWriter.WriteInt32(26, b); break;
                case ConditionAction.ARMORED_AVOID_FATAL_DAMAGE: ProtoWriter.WriteInt32(27, b); break;
                case ConditionAction.ARMORED_COUNTER_PUNCH: ProtoWriter.WriteInt32(28, b); break;
                case ConditionAction.ARMORED_COUNTER_CONDITIONAL: ProtoWriter.WriteInt32(29, b); break;
                case ConditionAction.ARMORED_KEEP_POINT: ProtoWriter.WriteInt32(30, b); break;
                case ConditionAction.ARMORED_CRITICAL_INCREASED_SELF: ProtoWriter.WriteInt32(31, b); break;
                case ConditionAction.ARMORED_CRITICAL_INCREASED_TARGET: ProtoWriter.WriteInt32(32, b); break;
                case ConditionAction.ARMORED_HIT_RATE_INCREASED_SELF: ProtoWriter.WriteInt32(33, b); break;
                case ConditionAction.ARMORED_HIT_RATE_INCREASED_TARGET: ProtoWriter.WriteInt32(34, b); break;
                case ConditionAction.ARMORED_AVOID_INCREASED_SELF: ProtoWriter.WriteInt32(35, b); break;
                case ConditionAction.ARMORED_AVOID_INCREASED_TARGET: ProtoWriter.WriteInt32(36, b); break;
                case ConditionAction.ARMORED_RISK_RATE_INCREASED_SELF: ProtoWriter.WriteInt32(37, b); break;
                case ConditionAction.ARMORED_RISK_RATE_INCREASED_TARGET: ProtoWriter.WriteInt32(38, b); break;
                case ConditionAction.ARMORED_ATTACK_TARGET_SELF: ProtoWriter.WriteInt32(39, b); break;
                case ConditionAction.ARMORED_DAMAGED_SELF_SELF: ProtoWriter.WriteInt32(40, b); break;
                case ConditionAction.ARMORED_DAMAGED_TARGET_SELF: ProtoWriter.WriteInt32(41, b); break;
                case ConditionAction.ARMORED_CASTOM_THREA_DAMAGED: ProtoWriter.WriteInt32(42, b); break;
                case ConditionAction.ARMORED_CASTOM_THREA_ATTACK: ProtoWriter.WriteInt32(43, b); break;
                case ConditionAction.ARMORED_TRAP_DAMAGE: ProtoWriter.WriteInt32(44, b); break;
                case ConditionAction.ARMORED_TRAP_INFLACTION: ProtoWriter.WriteInt32(45, b); break;
                case ConditionAction.ARMORED_REVERCE_ATTACK: ProtoWriter.WriteInt32(46, b); break;
                case ConditionAction.ARMORED_1ON1_EXE: ProtoWriter.WriteInt32(47, b); break;
                case ConditionAction.ARMORED_FINISH_WALL_ACTIVE: ProtoWriter.WriteInt32(48, b); break;
                case ConditionAction.ARMORED_COHERENT: ProtoWriter.WriteInt32(49, b); break;
                case ConditionAction.ARMORED_BLESSE_ON: ProtoWriter.WriteInt32(50, b); break;
                case ConditionAction.ARMORED_CHAIN_COUNTER: ProtoWriter.WriteInt32(51, b); break;
                case ConditionAction.ARMORED_GENERATE_ITEM: ProtoWriter.WriteInt32(52, b); break;
                case ConditionAction.ARMORED_HEAL_REVIVAL: ProtoWriter.WriteInt32(53, b); break;
                case ConditionAction.ARMORED_WATERBOUNCE: ProtoWriter.WriteInt32(54, b); break;
                case ConditionAction.ARMORED_MAGMABOUNCE: ProtoWriter.WriteInt32(55, b); break;
                case ConditionAction.ARMORED_SNOWBOUNCE: ProtoWriter.WriteInt32(56, b); break;
                case ConditionAction.ARMORED_YELLOWSANDBOUNCE: ProtoWriter.WriteInt32(57, b); break;
                case ConditionAction.ARMORED_MEADOWBOUNCE: ProtoWriter.WriteInt32(58, b); break;
                case ConditionAction.ARMORED_GRAVELBOUNCE: ProtoWriter.WriteInt32(59, b); break;
                case ConditionAction.ARMORED_SANDYGROUNDBOUNCE: ProtoWriter.WriteInt32(60, b); break;
                case ConditionAction.ARMORED_ASPHALTBOUNCE: ProtoWriter.WriteInt32(61, b); break;
                case ConditionAction.ARMORED_CURSE: ProtoWriter.WriteInt32(62, b); break;
                case ConditionAction.ARMORED_MOVING_CLOSING_ATTACK: ProtoWriter.WriteInt32(63, b); break;
                case ConditionAction.ARMORED_MOVING_ATTACK_DAMAGE: ProtoWriter.WriteInt32(64, b); break;
                case ConditionAction.ARMORED_SUCCESS_FISHING: ProtoWriter.WriteInt32(65, b); break;
                case ConditionAction.ARMORED_CHANGED_SYMBIOTIC_PARTNER: ProtoWriter.WriteInt32(66, b); break;
                case ConditionAction.ARMORED_DAMAGE_REACTION_NORMAL_ATTACK: ProtoWriter.WriteInt32(67, b); break;
                case ConditionAction.ARMORED_DAMAGE_REACTION_MEAL_ATTACK: ProtoWriter.WriteInt32(68, b); break;
                case ConditionAction.ARMORED_DAMAGE_REACTION_SUCCESS: ProtoWriter.WriteInt32(69, b); break;
                case ConditionAction.ARMORED_DAMAGE_SHIFT_DAMAGE_TO_MYSELF: ProtoWriter.WriteInt32(70, b); break;
                case ConditionAction.ARMORED_DAMAGE_SHIFT_DAMAGE_TO_OTHERS: ProtoWriter.WriteInt32(71, b); break;
                case ConditionAction.ARMORED_SWAP_TECHNIQUE_ANOTHER: ProtoWriter.WriteInt32(72, b); break;
                case ConditionAction.ARMORED_COMBO_ATTACK_CONDITION_DOUBLE_ATTACK: ProtoWriter.WriteInt32(73, b); break;
                case ConditionAction.ARMORED_COMBO_ATTACK_CONDITION_TRIPLE_ATTACK: ProtoWriter.WriteInt32(74, b); break;
                case ConditionAction.ARMORED_COMBO_ATTACK_CONDITION_CUSTOM_ATTACK: ProtoWriter.WriteInt32(75, b); break;
                case ConditionAction.ARMORED_RANGE_LOSS: ProtoWriter.WriteInt32(76, b); break;
                case ConditionAction.ARMORED_EX_EFFECT: ProtoWriter.WriteInt32(77, b); break;
                case ConditionAction.ARMORED_SWAP_CLOSE_ATTACK: ProtoWriter.WriteInt32(78, b); break;
                case ConditionAction.ARMORED_SWAP_LONG_ATTACK: ProtoWriter.WriteInt32(79, b); break;
                case ConditionAction.ARMORED_LIFE_REPEAT: ProtoWriter.WriteInt32(80, b); break;
                case ConditionAction.ARMORED_HP_DRAIN: ProtoWriter.WriteInt32(81, b); break;
                case ConditionAction.ARMORED_BURN_OUT: ProtoWriter.WriteInt32(82, b); break;
                case ConditionAction.ARMORED_OVERCLOCKING: ProtoWriter.WriteInt32(83, b); break;
                case ConditionAction.ARMORED_MOVING_ATTACK_AVOID: ProtoWriter.WriteInt32(84, b); break;
                case ConditionAction.ARMORED_MOVING_ATTACK_STAMINA: ProtoWriter.WriteInt32(85, b); break;
                case ConditionAction.ARMORED_DRYSTAMINA_DRAIN_DOUBLE_ATTACK: ProtoWriter.WriteInt32(86, b); break;
                case ConditionAction.ARMORED_TECHNIC_CHAIN_ATTACK: ProtoWriter.WriteInt32(87, b); break;
                case ConditionAction.ARMORED_ATTACK_DRAIN_DAMAGE: ProtoWriter.WriteInt32(88, b); break;
                case ConditionAction.ARMORED_DAMAGED_ADDITIONAL_EFFECT_ADD: ProtoWriter.WriteInt32(89, b); break;
                case ConditionAction.ARMORED_DAMAGED_ADDITIONAL_EFFECT_RELEASE: ProtoWriter.WriteInt32(90, b); break;
                case ConditionAction.ARMORED_ATTACK_ADDITIONAL_EFFECT_ADD: ProtoWriter.WriteInt32(91, b); break;
                case ConditionAction.ARMORED_ATTACK_ADDITIONAL_EFFECT_RELEASE: ProtoWriter.WriteInt32(92, b); break;
                case ConditionAction.ARMORED_GRAPPLING_ADDITIONAL_EFFECT_ADD: ProtoWriter.WriteInt32(93, b); break;
                case ConditionAction.ARMORED_GRAPPLING_ADDITIONAL_EFFECT_RELEASE: ProtoWriter.WriteInt32(94, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_DAMAGE: ProtoWriter.WriteInt32(95, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_ATTCK: ProtoWriter.WriteInt32(96, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_GRAPPLING: ProtoWriter.WriteInt32(97, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_ANGER: ProtoWriter.WriteInt32(98, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_PATIENCE: ProtoWriter.WriteInt32(99, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_TECHNIQUE: ProtoWriter.WriteInt32(100, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_INTERVAL: ProtoWriter.WriteInt32(101, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_SUCCESS_PERCENT: ProtoWriter.WriteInt32(102, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_FAILED_PERCENT: ProtoWriter.WriteInt32(103, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_ALLUP_PERCENT: ProtoWriter.WriteInt32(104, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_PERCENT: ProtoWriter.WriteInt32(105, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_SELF_HIT: ProtoWriter.WriteInt32(106, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_TARGET_HIT: ProtoWriter.WriteInt32(107, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_WEATHER: ProtoWriter.WriteInt32(108, b); break;
                case ConditionAction.ARMORED_CONDITION_TRIGGER_GREASY: ProtoWriter.WriteInt32(109, b); break;
                case ConditionAction.ARMORED_CONDITION_POSITION_CHANGE: ProtoWriter.WriteInt32(110, b); break;
                // Any actionType value not listed above throws here, with the header for field 2
                // already written and field 1 possibly already written. Nothing is rolled back, so
                // the partial output must not be used. A newly added ConditionAction member fails
                // here until it is given a case.
                default: ProtoWriter.ThrowEnumException(b, a.actionType); break;
            }
        }
        // serializing field param: Int32
        var i = a.param;
        // param follows the usual protobuf default rule: zero is never sent and is read back as
        // zero. A record whose only difference from another is param = 0 versus param missing
        // produces the same bytes.
        if (i != default(Int32)) {
            // Field 3 is written as a varint, with no zigzag encoding. Small positive numbers stay
            // short: 5 takes one byte after the tag, and 300 takes two (0xAC 0x02). A negative
            // value is sign-extended to 64 bits, so -1 takes ten bytes. The reader must treat
            // field 3 as a plain int32 varint, not as sint32, or negative and positive values will
            // come out wrong.
            ProtoWriter.WriteFieldHeader(3, WireType.Varint, b);
            // i is the value read once from a.param above, so the check and the write use the same
            // number even if the field changes in between.
            ProtoWriter.WriteInt32(i, b);
        }
    }
}
