/*
 * Converts a set of game data records to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each record type has a static Write overload that emits only
 * non-default fields under fixed field numbers, and most have a matching Read overload that
 * decodes by those same numbers. Nesting runs downward: MercenaryAiData writes its
 * SkillInformation entries as reference-tracked net objects, and each SkillInformation writes its
 * SKILL_DATA as a length-prefixed sub-message through another overload. The methods share no state
 * beyond the writer or reader passed in. Field numbers and wire types in each Write must stay in
 * step with the cases in the matching Read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;
using GriffonData;
using UnityEngine;
public sealed partial class GriffonDataSerializer : TypeModel {
    /// <summary>
    /// Emits at most two fields. Writing nothing is legal and decodes back to a fresh instance with
    /// default values.
    /// </summary>
    private static void Write(global::GriffonData.QuestTableItem.BountyStackItem obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, so a subclass instance throws rather than being written
        // as its base type.
        if(obj.GetType() != typeof(global::GriffonData.QuestTableItem.BountyStackItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.QuestTableItem.BountyStackItem), obj.GetType());
        // code is nullable, so a set value of 0 is still written, unlike count. After a round
        // trip, null and 0 remain distinguishable: absent leaves null, while a written 0 reads
        // back as 0.
        if(obj.code != null)
        {
            global::System.Int32 val = obj.code.GetValueOrDefault();
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // A count of 0 writes nothing. Read then leaves the field at its constructor value, so 0
        // and absent are the same on the wire.
        if(obj.count != default(global::System.Int32))
        {
            global::System.Int32 val = obj.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
    }
    /// <summary>
    /// obj may be null or an existing instance. Fields found in the stream overwrite that
    /// instance's values, and fields not found keep them, so passing an instance merges into it.
    /// </summary>
    private static global::GriffonData.QuestTableItem.BountyStackItem Read(global::GriffonData.QuestTableItem.BountyStackItem obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
        // the loop.
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                // The instance is created on first use, and NoteObject registers it with the
                // reader so reference-tracked decoding can resolve back-references to it.
                if(obj==null) { obj = new global::GriffonData.QuestTableItem.BountyStackItem(); ProtoReader.NoteObject(obj, reader); }
                obj.code = reader.ReadInt32();
                break;
            case 2:
                if(obj==null) { obj = new global::GriffonData.QuestTableItem.BountyStackItem(); ProtoReader.NoteObject(obj, reader); }
                obj.count = reader.ReadInt32();
                break;
            // Unknown field numbers are skipped, so data written with extra fields still decodes,
            // and those fields are dropped.
            default:
                if(obj==null) { obj = new global::GriffonData.QuestTableItem.BountyStackItem(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
        } // while
        // Covers an empty message: with no fields read, a fresh default instance is still
        // returned, never null.
        if(obj==null) { obj = new global::GriffonData.QuestTableItem.BountyStackItem(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes rank, the rate, and each damage-limit float. Floats go as Fixed32, 4 bytes each, and
    /// integers as varints.
    /// </summary>
    private static void Write(global::GriffonData.BattleRankSettingsInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::GriffonData.BattleRankSettingsInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.BattleRankSettingsInfo), obj.GetType());
        if(obj.rank != default(global::System.UInt32))
        {
            global::System.UInt32 val = obj.rank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        }
        // A rate equal to 0 is skipped. This includes -0f, since -0f == 0f. NaN compares unequal
        // to 0, so NaN is written.
        if(obj.guildBattlePvpDamageRate != default(global::System.Single))
        {
            global::System.Single val = obj.guildBattlePvpDamageRate;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
        }
        // The array is written unpacked: every element, zeros included, gets its own field-3
        // header. For example, {1.5f, 0f} produces two header-plus-4-byte entries.
        if(obj.attributeDamageLimits != null)
        {
            foreach(global::System.Single item in (global::System.Collections.IEnumerable)obj.attributeDamageLimits)
            {
                global::System.Single listValue = item;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(listValue, writer);
            }
        }
    }
    /// <summary>
    /// Reads rank, the rate and the float array. Array elements are appended to any already on obj
    /// rather than replacing them.
    /// </summary>
    private static global::GriffonData.BattleRankSettingsInfo Read(global::GriffonData.BattleRankSettingsInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                if(obj==null) { obj = new global::GriffonData.BattleRankSettingsInfo(); ProtoReader.NoteObject(obj, reader); }
                obj.rank = reader.ReadUInt32();
                break;
            case 2:
                if(obj==null) { obj = new global::GriffonData.BattleRankSettingsInfo(); ProtoReader.NoteObject(obj, reader); }
                obj.guildBattlePvpDamageRate = reader.ReadSingle();
                break;
            // A repeated field may arrive as a run of separate field-3 entries or as one packed
            // length-delimited block. Both forms are handled below.
            case 3:
                if(obj==null) { obj = new global::GriffonData.BattleRankSettingsInfo(); ProtoReader.NoteObject(obj, reader); }
                global::System.Single[] oldValArr = obj.attributeDamageLimits;
                global::System.Single[] newValArr;
                global::System.Collections.Generic.List<global::System.Single> newVal = new global::System.Collections.Generic.List<global::System.Single>();
                int field2;
                // Any wire type other than String means separate entries. The do/while reads the
                // current one, then keeps consuming while the next header is also field 3.
                if(reader.WireType != WireType.String) // not packed
                {
                    field2 = reader.FieldNumber;
                    do
                    {
                        global::System.Single listValue = reader.ReadSingle();
                        newVal.Add(listValue);
                    } while (reader.TryReadFieldHeader(field2));
                }
                else
                {
                    // Packed form: the length prefix bounds the sub-item, and HasSubValue keeps
                    // reading Fixed32 floats until that length is used up.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                    {
                        global::System.Single listValue = reader.ReadSingle();
                        newVal.Add(listValue);
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                // Merge step: old elements come first, then new ones. For example, an existing
                // {0.5f} plus an incoming {1f, 2f} gives a 3-element array {0.5f, 1f, 2f}.
                int oldValCount = oldValArr == null ? 0 : oldValArr.Length;
                field2 = newVal.Count;
                newValArr = new global::System.Single[oldValCount + field2];
                if(oldValCount != 0) oldValArr.CopyTo(newValArr, 0);
                newVal.CopyTo(newValArr, oldValCount);
                if(newValArr != null) { obj.attributeDamageLimits = newValArr; }
                break;
            default:
                if(obj==null) { obj = new global::GriffonData.BattleRankSettingsInfo(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
        } // while
        if(obj==null) { obj = new global::GriffonData.BattleRankSettingsInfo(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes seven Int32 fields as varints, each skipped when 0. A negative value is sign-extended
    /// and takes ten bytes on the wire.
    /// </summary>
    private static void Write(global::GriffonData.LotteryLineupData obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::GriffonData.LotteryLineupData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.LotteryLineupData), obj.GetType());
        if(obj.id != default(global::System.Int32))
        {
            global::System.Int32 val = obj.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.itemCode != default(global::System.Int32))
        {
            global::System.Int32 val = obj.itemCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.itemType != default(global::System.Int32))
        {
            global::System.Int32 val = obj.itemType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.count != default(global::System.Int32))
        {
            global::System.Int32 val = obj.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.ratio != default(global::System.Int32))
        {
            global::System.Int32 val = obj.ratio;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.ratioFrom != default(global::System.Int32))
        {
            global::System.Int32 val = obj.ratioFrom;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.ratioTo != default(global::System.Int32))
        {
            global::System.Int32 val = obj.ratioTo;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
    }
    /// <summary>
    /// Each of the seven fields maps one to one to a field number. Repeated occurrences of a number
    /// overwrite, so the last one in the stream wins.
    /// </summary>
    private static global::GriffonData.LotteryLineupData Read(global::GriffonData.LotteryLineupData obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                obj.id = reader.ReadInt32();
                break;
            case 2:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                obj.itemCode = reader.ReadInt32();
                break;
            case 3:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                obj.itemType = reader.ReadInt32();
                break;
            case 4:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                obj.count = reader.ReadInt32();
                break;
            case 5:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                obj.ratio = reader.ReadInt32();
                break;
            case 6:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                obj.ratioFrom = reader.ReadInt32();
                break;
            case 7:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                obj.ratioTo = reader.ReadInt32();
                break;
            default:
                if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
        } // while
        if(obj==null) { obj = new global::GriffonData.LotteryLineupData(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Field 6 differs from the rest: it goes through BclHelpers net-object encoding rather than a
    /// direct nested write, so shared SkillInformation instances keep their identity.
    /// </summary>
    private static void Write(global::GriffonData.MercenaryAiData obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::GriffonData.MercenaryAiData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.MercenaryAiData), obj.GetType());
        if(obj.potential != default(global::System.Int32))
        {
            global::System.Int32 val = obj.potential;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // The enum's default (numeric 0) is skipped, so a job of 0 never reaches the switch below.
        if(obj.job != default(global::Solleren.Griffon.Network.JOB))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::System.Int32 val = (global::System.Int32)obj.job;
            // Only the twelve listed numeric values, 100–103, 200–203 and 300–303, are
            // serialisable. Adding a JOB value needs a new case here and in Read, or writing it
            // throws.
            switch(val)
            {
                case 100:
                    global::ProtoBuf.ProtoWriter.WriteInt32(100, writer);
                    break;
                case 101:
                    global::ProtoBuf.ProtoWriter.WriteInt32(101, writer);
                    break;
                case 102:
                    global::ProtoBuf.ProtoWriter.WriteInt32(102, writer);
                    break;
                case 103:
                    global::ProtoBuf.ProtoWriter.WriteInt32(103, writer);
                    break;
                case 200:
                    global::ProtoBuf.ProtoWriter.WriteInt32(200, writer);
                    break;
                case 201:
                    global::ProtoBuf.ProtoWriter.WriteInt32(201, writer);
                    break;
                case 202:
                    global::ProtoBuf.ProtoWriter.WriteInt32(202, writer);
                    break;
                case 203:
                    global::ProtoBuf.ProtoWriter.WriteInt32(203, writer);
                    break;
                case 300:
                    global::ProtoBuf.ProtoWriter.WriteInt32(300, writer);
                    break;
                case 301:
                    global::ProtoBuf.ProtoWriter.WriteInt32(301, writer);
                    break;
                case 302:
                    global::ProtoBuf.ProtoWriter.WriteInt32(302, writer);
                    break;
                case 303:
                    global::ProtoBuf.ProtoWriter.WriteInt32(303, writer);
                    break;
                // Any other numeric job value raises an enum exception from protobuf-net.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)obj.job);
                    break;
            } // switch
        }
        // default(string) is null, so an empty string is still written as a zero-length field and
        // reads back as empty.
        if(obj.aiName != default(global::System.String))
        {
            global::System.String val = obj.aiName;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        if(obj.distance != default(global::System.Int32))
        {
            global::System.Int32 val = obj.distance;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.attackDuration != default(global::System.Int32))
        {
            global::System.Int32 val = obj.attackDuration;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // A null list writes nothing. An empty list also writes nothing, so both decode the same
        // way.
        if(obj.skillInformation != null)
        {
            global::System.Collections.Generic.List<global::GriffonData.MercenaryAiData.SkillInformation> list = obj.skillInformation;
            foreach(global::GriffonData.MercenaryAiData.SkillInformation item in (global::System.Collections.IEnumerable)list)
            {
                global::GriffonData.MercenaryAiData.SkillInformation listValue = item;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                // AsReference writes an instance seen earlier in this stream as a back-reference
                // rather than a second copy. UseConstructor has the reader build new instances
                // through their constructor. The key 79 must match the one given to ReadNetObject
                // in Read.
                global::ProtoBuf.BclHelpers.WriteNetObject(listValue, writer, 79, global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
            }
        }
        // The unsigned id is written last as field 7. An id of 0 is omitted.
        if(obj.id != default(global::System.UInt32))
        {
            global::System.UInt32 val = obj.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        }
    }
    /// <summary>
    /// Decodes the seven MercenaryAiData fields. Skill entries are appended to any existing list,
    /// and an unknown job number aborts with an exception.
    /// </summary>
    private static global::GriffonData.MercenaryAiData Read(global::GriffonData.MercenaryAiData obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                obj.potential = reader.ReadInt32();
                break;
            case 2:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                // The raw integer is checked against the same twelve values Write accepts before
                // being cast, so an unlisted number is never stored in job.
                global::System.Int32 jobValue = reader.ReadInt32();
                switch(jobValue)
                {
                    case 100:
                        obj.job = (global::Solleren.Griffon.Network.JOB)100;
                        break;
                    case 101:
                        obj.job = (global::Solleren.Griffon.Network.JOB)101;
                        break;
                    case 102:
                        obj.job = (global::Solleren.Griffon.Network.JOB)102;
                        break;
                    case 103:
                        obj.job = (global::Solleren.Griffon.Network.JOB)103;
                        break;
                    case 200:
                        obj.job = (global::Solleren.Griffon.Network.JOB)200;
                        break;
                    case 201:
                        obj.job = (global::Solleren.Griffon.Network.JOB)201;
                        break;
                    case 202:
                        obj.job = (global::Solleren.Griffon.Network.JOB)202;
                        break;
                    case 203:
                        obj.job = (global::Solleren.Griffon.Network.JOB)203;
                        break;
                    case 300:
                        obj.job = (global::Solleren.Griffon.Network.JOB)300;
                        break;
                    case 301:
                        obj.job = (global::Solleren.Griffon.Network.JOB)301;
                        break;
                    case 302:
                        obj.job = (global::Solleren.Griffon.Network.JOB)302;
                        break;
                    case 303:
                        obj.job = (global::Solleren.Griffon.Network.JOB)303;
                        break;
                    // An unlisted job number throws, so one bad job value fails the whole read
                    // rather than being skipped.
                    default:
                        reader.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB), jobValue);
                        break;
                } // switch
                break;
            case 3:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                // A null string from the reader leaves the current aiName in place.
                global::System.String newAiName = reader.ReadString();
                if(newAiName != null) obj.aiName = newAiName;
                break;
            case 4:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                obj.distance = reader.ReadInt32();
                break;
            case 5:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                obj.attackDuration = reader.ReadInt32();
                break;
            case 6:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                // The clone keeps the original reference. Comparing it after the loop tells
                // whether a new list had to be made.
                global::System.Collections.Generic.List<global::GriffonData.MercenaryAiData.SkillInformation> oldSkillInformation = obj.skillInformation;
                global::System.Collections.Generic.List<global::GriffonData.MercenaryAiData.SkillInformation> oldSkillInformationClone = oldSkillInformation;
                // With no existing list, a new one is created. Otherwise entries are added in
                // place to the list already on obj.
                if(oldSkillInformation == null) oldSkillInformation = new global::System.Collections.Generic.List<global::GriffonData.MercenaryAiData.SkillInformation>();
                // Remembers field 6, so the do/while below keeps consuming consecutive field-6
                // entries as one batch.
                int field2 = reader.FieldNumber;
                do
                {
                    // Each entry is rebuilt by ReadNetObject with the same key and options used in
                    // Write, so back-references in the stream resolve to the same SkillInformation
                    // instance.
                    global::GriffonData.MercenaryAiData.SkillInformation listValue = (global::GriffonData.MercenaryAiData.SkillInformation)global::ProtoBuf.BclHelpers.ReadNetObject(null, reader, 79, typeof(global::GriffonData.MercenaryAiData.SkillInformation), global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                    oldSkillInformation.Add(listValue);
                } while (reader.TryReadFieldHeader(field2));
                // Trace: if the list started null, clone is null, which differs from the new list,
                // so the new list is assigned. If a list already existed, clone equals it and
                // nothing is reassigned, since the entries were added in place.
                oldSkillInformationClone = oldSkillInformationClone == oldSkillInformation ? null : oldSkillInformation;
                if(oldSkillInformationClone != null) obj.skillInformation = oldSkillInformationClone;
                break;
            case 7:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                obj.id = reader.ReadUInt32();
                break;
            default:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
        } // while
        if(obj==null) { obj = new global::GriffonData.MercenaryAiData(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes the nested skill as a length-prefixed sub-message, followed by probability and the
    /// squared distance.
    /// </summary>
    private static void Write(global::GriffonData.MercenaryAiData.SkillInformation obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::GriffonData.MercenaryAiData.SkillInformation)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.MercenaryAiData.SkillInformation), obj.GetType());
        // A null skill omits field 1 entirely, and Read then leaves skill unchanged.
        if(obj.skill != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the writer can fill in its
            // length prefix. The two calls must pair up around the Write of SKILL_DATA.
            SubItemToken writeToken = ProtoWriter.StartSubItem(obj.skill, writer);
            Write(obj.skill, writer);
            ProtoWriter.EndSubItem(writeToken, writer);
        }
        if(obj.probability != default(global::System.Int32))
        {
            global::System.Int32 val = obj.probability;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // distanceSqr is a float and goes as Fixed32. A 0 value, including -0f, is omitted.
        if(obj.distanceSqr != default(global::System.Single))
        {
            global::System.Single val = obj.distanceSqr;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
        }
    }
    /// <summary>
    /// Decodes skill, probability and distanceSqr. The nested skill is read within its own
    /// length-bounded sub-item.
    /// </summary>
    private static global::GriffonData.MercenaryAiData.SkillInformation Read(global::GriffonData.MercenaryAiData.SkillInformation obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData.SkillInformation(); ProtoReader.NoteObject(obj, reader); }
                // The existing skill is passed down, so the SKILL_DATA Read can merge into it
                // rather than start fresh.
                global::GriffonData.SKILL_DATA oldSkill = obj.skill;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Inside the sub-item, the nested Read's header loop ends at the sub-item
                // boundary, not at the end of the outer message.
                global::GriffonData.SKILL_DATA newSkill = Read(oldSkill, reader);
                ProtoReader.EndSubItem(token, reader);
                // The skill is replaced only when the nested Read returns an object.
                if(newSkill != null) obj.skill = newSkill;
                break;
            case 2:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData.SkillInformation(); ProtoReader.NoteObject(obj, reader); }
                obj.probability = reader.ReadInt32();
                break;
            case 3:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData.SkillInformation(); ProtoReader.NoteObject(obj, reader); }
                obj.distanceSqr = reader.ReadSingle();
                break;
            default:
                if(obj==null) { obj = new global::GriffonData.MercenaryAiData.SkillInformation(); ProtoReader.NoteObject(obj, reader); }
                reader.SkipField();
                break;
        } // while
        if(obj==null) { obj = new global::GriffonData.MercenaryAiData.SkillInformation(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes up to fifteen level and stat fields. Each is omitted when 0, so a level row with all
    /// values 0 produces an empty message.
    /// </summary>
    private static void Write(global::GriffonData.LevelParamInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::GriffonData.LevelParamInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.LevelParamInfo), obj.GetType());
        // Int16 fields still travel as varints via WriteInt16. A negative short is sign-extended,
        // so for example -1 takes ten bytes.
        if(obj.level != default(global::System.Int16))
        {
            global::System.Int16 val = obj.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.needExp != default(global::System.Int32))
        {
            global::System.Int32 val = obj.needExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.totalExp != default(global::System.Int32))
        {
            global::System.Int32 val = obj.totalExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.maxHp != default(global::System.Int32))
        {
            global::System.Int32 val = obj.maxHp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.strength != default(global::System.Int16))
        {
            global::System.Int16 val = obj.strength;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.magicAttack != default(global::System.Int16))
        {
            global::System.Int16 val = obj.magicAttack;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.vitality != default(global::System.Int16))
        {
            global::System.Int16 val = obj.vitality;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.magicDefense != default(global::System.Int16))
        {
            global::System.Int16 val = obj.magicDefense;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.dexterity != default(global::System.Int16))
        {
            global::System.Int16 val = obj.dexterity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.agility != default(global::System.Int16))
        {
            global::System.Int16 val = obj.agility;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.intelligence != default(global::System.Int16))
        {
            global::System.Int16 val = obj.intelligence;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.skillPoint != default(global::System.Int16))
        {
            global::System.Int16 val = obj.skillPoint;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        if(obj.skillSlot != default(global::System.Int16))
        {
            global::System.Int16 val = obj.skillSlot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
        }
        // battleEvaluationConstant and supportSlots are full Int32 values, unlike the Int16 stats
        // above. Changing any of these field types would change how the numbers are written.
        if(obj.battleEvaluationConstant != default(global::System.Int32))
        {
            global::System.Int32 val = obj.battleEvaluationConstant;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        if(obj.supportSlots != default(global::System.Int32))
        {
            global::System.Int32 val = obj.supportSlots;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
    }
}
