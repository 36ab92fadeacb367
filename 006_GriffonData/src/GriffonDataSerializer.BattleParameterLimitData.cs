/*
 * Reads a BattleParameterLimitData from a protobuf-net ProtoReader and writes a BlowOffData to a
 * ProtoWriter, coding each member by hand against the protobuf wire format. The reader loops over
 * field headers. On the first field it creates the target object if none was passed in and
 * registers it with NoteObject. Each field number then maps to one member, and unknown numbers are
 * skipped. The writer first checks the exact runtime type, then emits each member only when it is
 * non-zero, so a reader sees an absent field as the default. Field numbers and wire types on both
 * sides must stay equal to those used by whatever produced or will consume the stream.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable 1591, 0612, 3021
public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges into obj when it is non-null, otherwise builds a new instance. Members whose fields
    /// do not appear in the stream keep whatever value obj already held.
    /// </summary>
    private static global::GriffonData.BattleParameterLimitData Read(global::GriffonData.BattleParameterLimitData obj, ProtoReader reader)
    {
        global::GriffonData.BattleParameterLimitData result = obj;
        // Declared outside the loop and starts at the enum's zero value; it is reassigned only
        // when a field 1 carries one of the accepted JOB numbers.
        global::Solleren.Griffon.Network.JOB job = default(global::Solleren.Griffon.Network.JOB);
        int num1;
        // ReadFieldHeader yields the next field number, and zero or less ends the message. If a
        // field number repeats, each occurrence overwrites the member, so the last one wins.
        while ((num1 = reader.ReadFieldHeader()) > 0)
        {
            int num3;
            switch (num1)
            {
                case 1:
                    // Every case repeats this lazy creation so the instance exists, and is noted
                    // with the reader, before the first member is assigned.
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    // The job arrives as a varint int32. Only the twelve listed numbers are
                    // accepted, for example 201 maps to a JOB, while 104 or 0 go to
                    // ThrowEnumException.
                    num3 = reader.ReadInt32();
                    switch (num3)
                    {
                        case 100:
                        case 101:
                        case 102:
                        case 103:
                        case 200:
                        case 201:
                        case 202:
                        case 203:
                        case 300:
                        case 301:
                        case 302:
                        case 303:
                            job = (global::Solleren.Griffon.Network.JOB)num3;
                            break;
                        default:
                            reader.ThrowEnumException(typeof (global::Solleren.Griffon.Network.JOB), num3);
                            break;
                    }
                    // The member is a nullable JOB, so a present field 1 always stores a value. If
                    // field 1 never appears, this member is not touched by the loop.
                    global::System.Nullable<global::Solleren.Griffon.Network.JOB> nullable = new global::System.Nullable<global::Solleren.Griffon.Network.JOB>(job);
                    result.job = nullable;
                    continue;
                case 2:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    // rank is unsigned and is read with ReadUInt32 rather than through the shared
                    // int variable.
                    uint num7 = reader.ReadUInt32();
                    result.rank = num7;
                    continue;
                case 3:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    // num3 is reused as scratch for every int32 member from field 3 through field
                    // 22. Each case reads one varint and stores it directly, with no range check.
                    num3 = reader.ReadInt32();
                    result.maxhp = num3;
                    continue;
                case 4:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.strength = num3;
                    continue;
                case 5:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.m_attack = num3;
                    continue;
                case 6:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.vitality = num3;
                    continue;
                case 7:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.m_defence = num3;
                    continue;
                case 8:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.dexterity = num3;
                    continue;
                case 9:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.agility = num3;
                    continue;
                case 10:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.intelligence = num3;
                    continue;
                case 11:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.main_atk = num3;
                    continue;
                case 12:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.main_matk = num3;
                    continue;
                case 13:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.main_def = num3;
                    continue;
                case 14:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.main_mdef = num3;
                    continue;
                case 15:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.main_hit = num3;
                    continue;
                case 16:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.main_avoid = num3;
                    continue;
                case 17:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.sub_atk = num3;
                    continue;
                case 18:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.sub_matk = num3;
                    continue;
                case 19:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.sub_def = num3;
                    continue;
                case 20:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.sub_mdef = num3;
                    continue;
                case 21:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.sub_hit = num3;
                    continue;
                case 22:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    num3 = reader.ReadInt32();
                    result.sub_avoid = num3;
                    continue;
                // An unknown field number still forces creation of the instance. SkipField then
                // consumes that field's payload according to its wire type, so the next
                // ReadFieldHeader starts on a real header.
                default:
                    if (result == null)
                    {
                        result = new global::GriffonData.BattleParameterLimitData();
                        ProtoReader.NoteObject(result, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        // An empty message never enters the switch, so this still returns a fresh, noted instance
        // and never null.
        if (result == null)
        {
            result = new global::GriffonData.BattleParameterLimitData();
            ProtoReader.NoteObject(result, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes the members as fields 1 through 9, in field order. Integers and the enum use the
    /// Variant wire type and floats use Fixed32.
    /// </summary>
    private static void Write(global::GriffonData.BlowOffData obj, ProtoWriter writer)
    {
        // The comparison is exact, so a subclass of BlowOffData is rejected. The field layout
        // below covers only this type's own members.
        if (((object) obj).GetType() != typeof (global::GriffonData.BlowOffData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof (global::GriffonData.BlowOffData), ((object) obj).GetType());
        }
        int num1 = default(int);
        num1 = obj.angleDegree;
        // Zero is left out because an absent field reads back as the default. For example,
        // angleDegree 0 writes nothing, while 45 writes the header for field 1 and then 45 as a
        // varint.
        if (num1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
        }
        // Float members are written as four-byte Fixed32 values. The != 0 test also skips -0.0,
        // since it compares equal to zero, but a NaN compares unequal and is written.
        float num2 = default(float);
        num2 = obj.angleRadian;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        // num1 and num2 are reused for each int and float member in turn, so every member is
        // loaded fresh just before its own zero check.
        num1 = obj.blowOffValue;
        if (num1 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
        }
        num2 = obj.initialSpeed;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        // moveTime, rigidTime and the two invincibility times follow the same pattern as fields 5
        // to 8, each skipped at exactly 0.
        num2 = obj.moveTime;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        num2 = obj.rigidTime;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        num2 = obj.pvpInvincibleTime;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        num2 = obj.otherInvincibleTime;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        // The ConditionAction id is compared against the enum's zero value and is skipped when it
        // equals it.
        global::ConditionAction num3 = obj.id;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            // The header for field 9 has already been written when the range check runs. A value
            // such as 37 is written as a varint, while 111 or -1 reaches ThrowEnumException.
            int actionValue = (int)num3;
            if (actionValue >= 0 && actionValue <= 110)
            {
                ProtoWriter.WriteInt32(actionValue, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, num3);
            }
        }
    }
}

#pragma warning restore 1591, 0612, 3021
