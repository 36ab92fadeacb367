/*
 * Maps STORY_TYPE values to and from fixed protobuf integer codes, and serializes QuestIdentifier
 * as a single int field. The enum writer emits field 1 as a varint with a set number per member:
 * tutorials use 0 to 10 and story entries 10000 to 10004. The reader inverts the same table, so
 * both switches must change together when a member is added or renumbered. An unlisted value in
 * either direction throws through the protobuf enum exception helpers. QuestIdentifier writes
 * field 1 only when its code is nonzero, and its reader fills the given instance, skipping unknown
 * fields.
 */
using GriffonData;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class GriffonDataSerializer : TypeModel {
    /// <summary>
    /// Writes the field header, then the mapped number; for example STORY_BATTLE goes out as field
    /// 1, varint 10001. A value with no case, such as an integer cast to STORY_TYPE, reaches the
    /// default branch and throws instead of writing a number.
    /// </summary>
    private static void Write(STORY_TYPE a, ProtoWriter b) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        switch (a) {
        case STORY_TYPE.NONE:
        {
            ProtoWriter.WriteInt32(0, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_GRIFFON:
        {
            ProtoWriter.WriteInt32(1, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_BATTLE:
        {
            ProtoWriter.WriteInt32(2, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_MENU1:
        {
            ProtoWriter.WriteInt32(3, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_MENU2:
        {
            ProtoWriter.WriteInt32(4, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_BOSS_POP:
        {
            ProtoWriter.WriteInt32(5, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_BOSS_BATTLE:
        {
            ProtoWriter.WriteInt32(6, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_BOSS2_POP:
        {
            ProtoWriter.WriteInt32(7, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_BOSS2_BATTLE:
        {
            ProtoWriter.WriteInt32(8, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_AREA_OPEN:
        {
            ProtoWriter.WriteInt32(9, b);
            break;
        }
        case STORY_TYPE.TUTORIAL_MENU3:
        {
            ProtoWriter.WriteInt32(10, b);
            break;
        }
        case STORY_TYPE.STORY_HOME:
        {
            // Story entries jump to 10000, leaving the codes 11 to 9999 unused; the matching case
            // in Read must use the same number.
            ProtoWriter.WriteInt32(10000, b);
            break;
        }
        case STORY_TYPE.STORY_BATTLE:
        {
            ProtoWriter.WriteInt32(10001, b);
            break;
        }
        case STORY_TYPE.STORY_AREA_OPEN:
        {
            ProtoWriter.WriteInt32(10002, b);
            break;
        }
        case STORY_TYPE.STORY_JOB_CHANGE:
        {
            ProtoWriter.WriteInt32(10003, b);
            break;
        }
        case STORY_TYPE.STORY_JOB_SWITCH:
        {
            ProtoWriter.WriteInt32(10004, b);
            break;
        }
        default:
        {
            ProtoWriter.ThrowEnumException(b, a);
            break;
        }
        }
    }
    
    /// <summary>
    /// Reads only the value, not a field header, so the caller must already have consumed the
    /// header; the parameter a is not used. A number outside the table, such as 11 or 9999, falls
    /// to the default branch and throws.
    /// </summary>
    private static STORY_TYPE Read(STORY_TYPE a, ProtoReader b) {
        STORY_TYPE result = default(STORY_TYPE);
        int num = b.ReadInt32();
        switch (num) {
        case 0:
        {
            result = STORY_TYPE.NONE;
            break;
        }
        case 1:
        {
            result = STORY_TYPE.TUTORIAL_GRIFFON;
            break;
        }
        case 2:
        {
            result = STORY_TYPE.TUTORIAL_BATTLE;
            break;
        }
        case 3:
        {
            result = STORY_TYPE.TUTORIAL_MENU1;
            break;
        }
        case 4:
        {
            result = STORY_TYPE.TUTORIAL_MENU2;
            break;
        }
        case 5:
        {
            result = STORY_TYPE.TUTORIAL_BOSS_POP;
            break;
        }
        case 6:
        {
            result = STORY_TYPE.TUTORIAL_BOSS_BATTLE;
            break;
        }
        case 7:
        {
            result = STORY_TYPE.TUTORIAL_BOSS2_POP;
            break;
        }
        case 8:
        {
            result = STORY_TYPE.TUTORIAL_BOSS2_BATTLE;
            break;
        }
        case 9:
        {
            result = STORY_TYPE.TUTORIAL_AREA_OPEN;
            break;
        }
        case 10:
        {
            result = STORY_TYPE.TUTORIAL_MENU3;
            break;
        }
        case 10000:
        {
            result = STORY_TYPE.STORY_HOME;
            break;
        }
        case 10001:
        {
            result = STORY_TYPE.STORY_BATTLE;
            break;
        }
        case 10002:
        {
            result = STORY_TYPE.STORY_AREA_OPEN;
            break;
        }
        case 10003:
        {
            result = STORY_TYPE.STORY_JOB_CHANGE;
            break;
        }
        case 10004:
        {
            result = STORY_TYPE.STORY_JOB_SWITCH;
            break;
        }
        default:
        {
            b.ThrowEnumException(typeof(STORY_TYPE), num);
            break;
        }
        }
        return result;
    }
    
    /// <summary>
    /// A zero code writes nothing at all, so reading it back leaves code at whatever value the
    /// target instance already holds.
    /// </summary>
    private static void Write(QuestIdentifier a, ProtoWriter b) {
        int num = a.code;
        if (num != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        else  {
            return ;
        }
    }
    
    /// <summary>
    /// Loops until ReadFieldHeader returns zero or less, which ends the message, then returns the
    /// same instance it was given, with code assigned from the stream. If field 1 appears more than
    /// once, the last value wins.
    /// </summary>
    private static QuestIdentifier Read(QuestIdentifier a, ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
            {
                int num2 = b.ReadInt32();
                a.code = num2;
                break;
            }
            default:
            {
                // Skips field numbers other than 1, so a message carrying extra fields still reads
                // without error.
                b.SkipField();
                break;
            }
            }
        }
        return a;
    }
}
