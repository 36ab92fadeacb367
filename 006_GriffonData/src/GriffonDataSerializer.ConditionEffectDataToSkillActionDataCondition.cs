/*
 * Reads ConditionEffectData, and writes and reads SkillActionDataCondition, in protobuf form as
 * members of the serializer's TypeModel. Each Read loops over field headers until the reader
 * returns zero or less. It sends known field numbers to member setters and skips any other field
 * instead of rejecting it. The target object is created only when needed and registered with
 * NoteObject before members are set, so reference tracking can resolve it. A stream with no fields
 * still yields a new, empty object. The Write leaves out default scalars and a null data
 * reference, using the same field numbers its matching Read expects.
 */
using System;
using Solleren.Griffon.Network;

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the instance passed in, or a new one when value is null, from fields 1 to 3; an
    /// existing object passed by the caller is updated in place and returned.
    /// </summary>
    private static ConditionEffectData Read(ConditionEffectData value, ProtoBuf.ProtoReader reader)
    {
        BATTLE_CONDITION condition = default(BATTLE_CONDITION);
        ConditionAction action = default(ConditionAction);
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // Every branch follows this pattern: the object is created and noted with
                        // the reader before the first member is assigned.
                        if (value == null)
                        {
                            ConditionEffectData created = new ConditionEffectData();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        int conditionValue = reader.ReadInt32();
                        // Accepts 0 through 111 except 25; for example, 25 or 112 goes to
                        // ThrowEnumException instead of being cast to BATTLE_CONDITION.
                        if (conditionValue >= 0 && conditionValue <= 111 && conditionValue != 25)
                        {
                            condition = (BATTLE_CONDITION)conditionValue;
                        }
                        else
                        {
                            reader.ThrowEnumException(typeof(BATTLE_CONDITION), conditionValue);
                        }

                        value.type = condition;
                        continue;
                    }

                case 2:
                    {
                        if (value == null)
                        {
                            ConditionEffectData created = new ConditionEffectData();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        int actionValue = reader.ReadInt32();
                        // ConditionAction accepts the whole range 0 through 110 with no gaps; for
                        // example, -1 or 111 is rejected.
                        if (actionValue >= 0 && actionValue <= 110)
                        {
                            action = (ConditionAction)actionValue;
                        }
                        else
                        {
                            reader.ThrowEnumException(typeof(ConditionAction), actionValue);
                        }

                        value.actionType = action;
                        continue;
                    }

                case 3:
                    {
                        if (value == null)
                        {
                            ConditionEffectData created = new ConditionEffectData();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        // param is stored as a plain int32 with no range check.
                        int param = reader.ReadInt32();
                        value.param = param;
                        continue;
                    }
            }

            // Only field numbers other than 1 to 3 reach this point, because each known case
            // continues the loop; the field is skipped once the target exists.
            if (value == null)
            {
                ConditionEffectData created = new ConditionEffectData();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.SkipField();
        }

        // An empty message returns a registered object with default members, not null.
        if (value == null)
        {
            ConditionEffectData created = new ConditionEffectData();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }

    /// <summary>
    /// Accepts only the exact type; a derived instance is refused, so it is never written as if it
    /// were its base.
    /// </summary>
    private static void Write(global::GriffonData.SkillActionDataCondition value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::GriffonData.SkillActionDataCondition))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.SkillActionDataCondition), value.GetType());
        }

        uint id = value.id;
        // An id of zero is not written; on read, a missing field 1 leaves id as the object already
        // had it.
        if (id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }

        global::GriffonData.ConditionData data = value.data;
        if (data != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // Written length-delimited with AsReference, so one ConditionData shared by several
            // conditions is stored once and referenced after that; the 65 and the options must
            // match the ReadNetObject call in Read.
            ProtoBuf.BclHelpers.WriteNetObject(data, writer, 65, ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
        }

        int probability = value.probabilityOfCondition;
        // probabilityOfCondition follows the same rule as id: a zero value is not written.
        if (probability != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(probability, writer);
        }
    }

    /// <summary>
    /// Mirrors Write: field 1 is id, field 2 is data and field 3 is probabilityOfCondition.
    /// </summary>
    private static global::GriffonData.SkillActionDataCondition Read(global::GriffonData.SkillActionDataCondition value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::GriffonData.SkillActionDataCondition created = new global::GriffonData.SkillActionDataCondition();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        uint id = reader.ReadUInt32();
                        value.id = id;
                        continue;
                    }

                case 2:
                    {
                        if (value == null)
                        {
                            global::GriffonData.SkillActionDataCondition created = new global::GriffonData.SkillActionDataCondition();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        // The current data is passed in so the helper can reuse it or resolve a
                        // reference; a null result leaves the existing member unchanged instead of
                        // clearing it.
                        global::GriffonData.ConditionData data = (global::GriffonData.ConditionData)ProtoBuf.BclHelpers.ReadNetObject(value.data, reader, 65, typeof(global::GriffonData.ConditionData), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                        if (data != null)
                        {
                            value.data = data;
                        }

                        continue;
                    }

                case 3:
                    {
                        if (value == null)
                        {
                            global::GriffonData.SkillActionDataCondition created = new global::GriffonData.SkillActionDataCondition();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }

                        // No range is enforced on the probability that is read back.
                        int probability = reader.ReadInt32();
                        value.probabilityOfCondition = probability;
                        continue;
                    }
            }

            // Unknown fields still cause the object to be created before they are skipped, so even
            // a message of only unknown fields returns an instance.
            if (value == null)
            {
                global::GriffonData.SkillActionDataCondition created = new global::GriffonData.SkillActionDataCondition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }

            reader.SkipField();
        }

        // With no fields at all, a new object is still created and registered rather than
        // returning null.
        if (value == null)
        {
            global::GriffonData.SkillActionDataCondition created = new global::GriffonData.SkillActionDataCondition();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }

        return value;
    }
}
