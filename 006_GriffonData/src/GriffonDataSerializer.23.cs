using GriffonData;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class GriffonDataSerializer : TypeModel {
    /// <summary>
    /// Writes the code as field 1, varint. Values are explicit wire numbers, not enum ordinals: 0
    /// to 10 for one group, then 10000 to 10004. Changing any number breaks data already stored or
    /// sent, and Read must map the same numbers back.
    /// </summary>
    private static void Write(STORY_TYPE a, ProtoWriter b) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        switch (a) {
        case STORY_TYPE.iOSAppStoreERROR:
        {
            ProtoWriter.WriteInt32(0, b);
            break;
        }
        case STORY_TYPE.SandboxERROR:
        {
            ProtoWriter.WriteInt32(1, b);
            break;
        }
        case STORY_TYPE.InvalidReceipt:
        {
            ProtoWriter.WriteInt32(2, b);
            break;
        }
        case STORY_TYPE.ReceiptError:
        {
            ProtoWriter.WriteInt32(3, b);
            break;
        }
        case STORY_TYPE.InvalidTransaction:
        {
            ProtoWriter.WriteInt32(4, b);
            break;
        }
        case STORY_TYPE.SystemError:
        {
            ProtoWriter.WriteInt32(5, b);
            break;
        }
        case STORY_TYPE.AuthError:
        {
            ProtoWriter.WriteInt32(6, b);
            break;
        }
        case STORY_TYPE.AndroidStoreERROR:
        {
            ProtoWriter.WriteInt32(7, b);
            break;
        }
        case STORY_TYPE.YahooStoreERROR:
        {
            ProtoWriter.WriteInt32(8, b);
            break;
        }
        case STORY_TYPE.GoogleApplicationFraud:
        {
            ProtoWriter.WriteInt32(9, b);
            break;
        }
        case STORY_TYPE.OfflineMode:
        {
            ProtoWriter.WriteInt32(10, b);
            break;
        }
        case STORY_TYPE.CafeBazaarERROR:
        {
            ProtoWriter.WriteInt32(10000, b);
            break;
        }
        case STORY_TYPE.NaverStoreERROR:
        {
            ProtoWriter.WriteInt32(10001, b);
            break;
        }
        case STORY_TYPE.SBGameStoreERROR:
        {
            ProtoWriter.WriteInt32(10002, b);
            break;
        }
        case STORY_TYPE.AmazonStoreERROR:
        {
            ProtoWriter.WriteInt32(10003, b);
            break;
        }
        case STORY_TYPE.SignalCompletedFailders:
        {
            ProtoWriter.WriteInt32(10004, b);
            break;
        }
        default:
        {
            // A value with no case here (for example one cast from an unlisted integer) throws
            // rather than writing an ambiguous number.
            ProtoWriter.ThrowEnumException(b, a);
            break;
        }
        }
    }
    
    /// <summary>
    /// The caller has already consumed the field header, so this reads only the varint payload. The
    /// incoming value a is ignored.
    /// </summary>
    private static STORY_TYPE Read(STORY_TYPE a, ProtoReader b) {
        STORY_TYPE result = default(STORY_TYPE);
        int num = b.ReadInt32();
        switch (num) {
        case 0:
        {
            result = STORY_TYPE.iOSAppStoreERROR;
            break;
        }
        case 1:
        {
            result = STORY_TYPE.SandboxERROR;
            break;
        }
        case 2:
        {
            result = STORY_TYPE.InvalidReceipt;
            break;
        }
        case 3:
        {
            result = STORY_TYPE.ReceiptError;
            break;
        }
        case 4:
        {
            result = STORY_TYPE.InvalidTransaction;
            break;
        }
        case 5:
        {
            result = STORY_TYPE.SystemError;
            break;
        }
        case 6:
        {
            result = STORY_TYPE.AuthError;
            break;
        }
        case 7:
        {
            result = STORY_TYPE.AndroidStoreERROR;
            break;
        }
        case 8:
        {
            result = STORY_TYPE.YahooStoreERROR;
            break;
        }
        case 9:
        {
            result = STORY_TYPE.GoogleApplicationFraud;
            break;
        }
        case 10:
        {
            result = STORY_TYPE.OfflineMode;
            break;
        }
        case 10000:
        {
            result = STORY_TYPE.CafeBazaarERROR;
            break;
        }
        case 10001:
        {
            result = STORY_TYPE.NaverStoreERROR;
            break;
        }
        case 10002:
        {
            result = STORY_TYPE.SBGameStoreERROR;
            break;
        }
        case 10003:
        {
            result = STORY_TYPE.AmazonStoreERROR;
            break;
        }
        case 10004:
        {
            result = STORY_TYPE.SignalCompletedFailders;
            break;
        }
        default:
        {
            // Any number without a case, including 11 or 9999, throws instead of yielding a
            // default value.
            b.ThrowEnumException(typeof(STORY_TYPE), num);
            break;
        }
        }
        // Reached only through a matched case, since the default branch throws.
        return result;
    }
    
    /// <summary>
    /// Zero is treated as the default and nothing is written at all, not even the header. An object
    /// with code 0 serializes to an empty message.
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
    /// Fills the passed instance in place. If field 1 is absent, code keeps whatever value a
    /// already had, so a default object stays 0.
    /// </summary>
    private static QuestIdentifier Read(QuestIdentifier a, ProtoReader b) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or group, which ends the loop.
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
            {
                int num2 = b.ReadInt32();
                // If field 1 repeats, the last value read wins.
                a.code = num2;
                break;
            }
            default:
            {
                // Unknown field numbers are skipped by wire type, so data with extra fields still
                // loads.
                b.SkipField();
                break;
            }
            }
        }
        return a;
    }
}
