using Solleren.Griffon.Network;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel {
    /// <summary>
    /// Writes one enum as protobuf field 1 by mapping each BATTLE_CONDITION_KIND member to a fixed
    /// wire number from 1 to 90. The numbers are the contract with whatever reads this stream, so
    /// an existing mapping must never be renumbered or reused; a new member needs its own case and
    /// a new number, or it falls into the default branch and fails.
    /// </summary>
    private static void Write(BATTLE_CONDITION_KIND kind, ProtoWriter writer) {
        // The field header goes out before the switch, so on an unknown kind the header is already
        // written when the exception is raised; the writer's output should be treated as unusable
        // after that failure.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The wire value comes from this table, not from the enum's numeric value, so reordering
        // or renumbering BATTLE_CONDITION_KIND in code leaves the stream unchanged while every
        // case still names its member.
        switch (kind) {
            // Numbering starts at 1, so no member is ever sent as 0. For example, INPUT_DEVICE is
            // written as the varint 1 and LANGUAGE as 2.
            case BATTLE_CONDITION_KIND.INPUT_DEVICE: ProtoWriter.WriteInt32(1, writer); break;
            case BATTLE_CONDITION_KIND.LANGUAGE: ProtoWriter.WriteInt32(2, writer); break;
            case BATTLE_CONDITION_KIND.ONLINE: ProtoWriter.WriteInt32(3, writer); break;
            case BATTLE_CONDITION_KIND.STRATEGY: ProtoWriter.WriteInt32(4, writer); break;
            case BATTLE_CONDITION_KIND.TARGETMODE: ProtoWriter.WriteInt32(5, writer); break;
            case BATTLE_CONDITION_KIND.CAMERA_MODE: ProtoWriter.WriteInt32(6, writer); break;
            case BATTLE_CONDITION_KIND.WINDOW: ProtoWriter.WriteInt32(7, writer); break;
            case BATTLE_CONDITION_KIND.QUALITY: ProtoWriter.WriteInt32(8, writer); break;
            case BATTLE_CONDITION_KIND.DIFFICULTY: ProtoWriter.WriteInt32(9, writer); break;
            case BATTLE_CONDITION_KIND.BATTLE_END_CONDITION: ProtoWriter.WriteInt32(10, writer); break;
            case BATTLE_CONDITION_KIND.LIMIT_TIME: ProtoWriter.WriteInt32(11, writer); break;
            case BATTLE_CONDITION_KIND.FUEL: ProtoWriter.WriteInt32(12, writer); break;
            case BATTLE_CONDITION_KIND.RESTART: ProtoWriter.WriteInt32(13, writer); break;
            case BATTLE_CONDITION_KIND.REVIVE: ProtoWriter.WriteInt32(14, writer); break;
            case BATTLE_CONDITION_KIND.BACKUP: ProtoWriter.WriteInt32(15, writer); break;
            case BATTLE_CONDITION_KIND.TSUJIGIRI: ProtoWriter.WriteInt32(16, writer); break;
            case BATTLE_CONDITION_KIND.ARMOR: ProtoWriter.WriteInt32(17, writer); break;
            case BATTLE_CONDITION_KIND.FORMATION: ProtoWriter.WriteInt32(18, writer); break;
            case BATTLE_CONDITION_KIND.BODY_FORMATION: ProtoWriter.WriteInt32(19, writer); break;
            case BATTLE_CONDITION_KIND.ARMOR_FORMATION: ProtoWriter.WriteInt32(20, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_HP: ProtoWriter.WriteInt32(21, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE: ProtoWriter.WriteInt32(22, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_EVASION: ProtoWriter.WriteInt32(23, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_MOVE_SPEED: ProtoWriter.WriteInt32(24, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_LOCKON_DISTANCE: ProtoWriter.WriteInt32(25, writer); break;
            case BATTLE_CONDITION_KIND.NOT_MOVE: ProtoWriter.WriteInt32(26, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_MOVE_PATTERN: ProtoWriter.WriteInt32(27, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_INITIALIZE_BEHAVIOR: ProtoWriter.WriteInt32(28, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_INITIALIZE_DISTANCE: ProtoWriter.WriteInt32(29, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DISTANCE_TYPE: ProtoWriter.WriteInt32(30, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_RETURN_INITIALIZE_POS_TYPE: ProtoWriter.WriteInt32(31, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DISTANCE_CHANGE_POSSIBILITY: ProtoWriter.WriteInt32(32, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DOWN_ICON: ProtoWriter.WriteInt32(33, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_LOCKON_LIMIT_TYPE: ProtoWriter.WriteInt32(34, writer); break;
            case BATTLE_CONDITION_KIND.MAP_ID: ProtoWriter.WriteInt32(35, writer); break;
            case BATTLE_CONDITION_KIND.MAP_TIME: ProtoWriter.WriteInt32(36, writer); break;
            case BATTLE_CONDITION_KIND.WEATHER_ID: ProtoWriter.WriteInt32(37, writer); break;
            case BATTLE_CONDITION_KIND.MAXIMUM_ALIVE_MOB_NUM: ProtoWriter.WriteInt32(38, writer); break;
            case BATTLE_CONDITION_KIND.PLAY_TIME_SCALE: ProtoWriter.WriteInt32(39, writer); break;
            // WAVE_DTOP is used as spelled in the enum; its wire number 40 sits between
            // PLAY_TIME_SCALE (39) and WAVE_END_MAX_TIME (41).
            case BATTLE_CONDITION_KIND.WAVE_DTOP: ProtoWriter.WriteInt32(40, writer); break;
            case BATTLE_CONDITION_KIND.WAVE_END_MAX_TIME: ProtoWriter.WriteInt32(41, writer); break;
            case BATTLE_CONDITION_KIND.WAVE_END: ProtoWriter.WriteInt32(42, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_TYPE: ProtoWriter.WriteInt32(43, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_BARRIER: ProtoWriter.WriteInt32(44, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_ICON: ProtoWriter.WriteInt32(45, writer); break;
            // ENEMY_DAMAGE_SP_CONUNDRUM keeps the enum's own spelling; renaming the member would
            // not change its wire number 46.
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_SP_CONUNDRUM: ProtoWriter.WriteInt32(46, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_TACTIC: ProtoWriter.WriteInt32(47, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_INVINCIBLE: ProtoWriter.WriteInt32(48, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_ARMORPART: ProtoWriter.WriteInt32(49, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_ARMOR: ProtoWriter.WriteInt32(50, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_EXCEPT_WEAKPOINT: ProtoWriter.WriteInt32(51, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_DAMAGE_WEAKPOINT: ProtoWriter.WriteInt32(52, writer); break;
            // This member is written as 53 directly after ENEMY_DAMAGE_WEAKPOINT at 52; the
            // numbering follows the case order, not the name prefix.
            case BATTLE_CONDITION_KIND.DAMAGES_DAMAGE_WEAKPOINT: ProtoWriter.WriteInt32(53, writer); break;
            case BATTLE_CONDITION_KIND.PLAYER_EFFECT_NEAR: ProtoWriter.WriteInt32(54, writer); break;
            case BATTLE_CONDITION_KIND.PLAYER_EFFECT_FAR: ProtoWriter.WriteInt32(55, writer); break;
            case BATTLE_CONDITION_KIND.PLAYER_DOWNBATTERY: ProtoWriter.WriteInt32(56, writer); break;
            case BATTLE_CONDITION_KIND.PLAYER_BURNINGBODY: ProtoWriter.WriteInt32(57, writer); break;
            case BATTLE_CONDITION_KIND.PLAYER_RECOMPASAID: ProtoWriter.WriteInt32(58, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_DAMAGE: ProtoWriter.WriteInt32(59, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_RELOADING: ProtoWriter.WriteInt32(60, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_MAX_TIME: ProtoWriter.WriteInt32(61, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_MODE: ProtoWriter.WriteInt32(62, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_END_BEHAVIOR: ProtoWriter.WriteInt32(63, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_TARGET_RANK: ProtoWriter.WriteInt32(64, writer); break;
            case BATTLE_CONDITION_KIND.ORGANIZATION_LIMITTIME: ProtoWriter.WriteInt32(65, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_PATTERN_CHANGE_SCORE: ProtoWriter.WriteInt32(66, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_MODE_NEXT: ProtoWriter.WriteInt32(67, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_SUMMONS_RUSH_TYPE: ProtoWriter.WriteInt32(68, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_SUMMONS_ROUTE_TYPE: ProtoWriter.WriteInt32(69, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_SUMMONS_SET_END: ProtoWriter.WriteInt32(70, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_SUMMONS_GUARANTEED: ProtoWriter.WriteInt32(71, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_PATTERN_CHANGE_BEHAVIOR: ProtoWriter.WriteInt32(72, writer); break;
            case BATTLE_CONDITION_KIND.CRITICAL_RATIO: ProtoWriter.WriteInt32(73, writer); break;
            case BATTLE_CONDITION_KIND.ARMOR_DESTROY_BONUS: ProtoWriter.WriteInt32(74, writer); break;
            case BATTLE_CONDITION_KIND.MAX_PARTY_NUM: ProtoWriter.WriteInt32(75, writer); break;
            case BATTLE_CONDITION_KIND.MAX_MECHA_NUM: ProtoWriter.WriteInt32(76, writer); break;
            case BATTLE_CONDITION_KIND.QUEST_FORCEWIN_BY_THREAT: ProtoWriter.WriteInt32(77, writer); break;
            case BATTLE_CONDITION_KIND.PLAY_QUEST_TRAIL: ProtoWriter.WriteInt32(78, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_STAGGER_SCORE: ProtoWriter.WriteInt32(79, writer); break;
            case BATTLE_CONDITION_KIND.BARRIER_SIMPLIFICATION: ProtoWriter.WriteInt32(80, writer); break;
            case BATTLE_CONDITION_KIND.LIMIT_TIME_WARNING: ProtoWriter.WriteInt32(81, writer); break;
            case BATTLE_CONDITION_KIND.MECHA_CONTEXT: ProtoWriter.WriteInt32(82, writer); break;
            case BATTLE_CONDITION_KIND.LOAD_MODEL_ONLY_USED_PLAYER_SIDE: ProtoWriter.WriteInt32(83, writer); break;
            case BATTLE_CONDITION_KIND.DIRECTING_KIND: ProtoWriter.WriteInt32(84, writer); break;
            case BATTLE_CONDITION_KIND.MECHA_EQUIPS: ProtoWriter.WriteInt32(85, writer); break;
            case BATTLE_CONDITION_KIND.MAP_HP: ProtoWriter.WriteInt32(86, writer); break;
            case BATTLE_CONDITION_KIND.MAP_ATTACK: ProtoWriter.WriteInt32(87, writer); break;
            case BATTLE_CONDITION_KIND.MAP_DEFENSE: ProtoWriter.WriteInt32(88, writer); break;
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_FORCED_STAGGER: ProtoWriter.WriteInt32(89, writer); break;
            // 90 is the highest number in use, so the next added member should take 91 to keep
            // numbers unique.
            case BATTLE_CONDITION_KIND.ENEMY_ATTACK_STAGGER_WEAK_LIMIT: ProtoWriter.WriteInt32(90, writer); break;
            // Any value outside the listed members, such as an integer cast to the enum type or a
            // member added without a case here, reaches this branch.
            default:
                // ThrowEnumException reports the failing value through the writer, so the error
                // names the unmapped kind; the break after it is only reached if that call
                // returns.
                ProtoWriter.ThrowEnumException(writer, kind);
                break;
        }
    }
}
