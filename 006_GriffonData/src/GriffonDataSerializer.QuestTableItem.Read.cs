/*
 * Builds a GriffonData.QuestTableItem from a protobuf stream by reading one field header at a time
 * and branching on its field number, 1 through 70. The item is created lazily when the first
 * header arrives and registered with the reader through NoteObject; if no header arrives at all
 * and no instance was passed in, an empty item is created at the end, so a normal return is never
 * null. Plain scalar fields overwrite on each occurrence. The nested identifier messages are
 * passed, together with their current value, to the matching Read overloads inside a sub-item
 * scope. The two repeated fields append to any array already stored, and reward stack items go
 * through BclHelpers.ReadNetObject with reference tracking. Enum fields accept only listed values
 * and throw for anything else, and field numbers above 70 are skipped.
 */
using System.Collections.Generic;

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Passing a non-null instance makes the read fill that object in place, and passing null lets
    /// the method create one. Either way the returned reference is the object that holds the data,
    /// so the return value must be kept rather than the argument.
    /// </summary>
    private static GriffonData.QuestTableItem Read(GriffonData.QuestTableItem instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number. A result of zero ends the loop, and that
        // covers both the end of the input and the end of a length-limited sub-item when this
        // method is called for a nested message.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // Every branch repeats this lazy creation so that the item exists before its first
                // field is stored. NoteObject runs straight after construction, before the field's
                // value is read, so that when this item is being read as a tracked object the
                // reader can associate the new instance with it before any nested data is
                // consumed.
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // The current questId is handed to the nested Read instead of a fresh value, so if
                // field 1 appears more than once, the later occurrence is read starting from
                // whatever the earlier one left.
                GriffonData.QuestIdentifier questId = instance.questId;
                // StartSubItem limits the reader to the length-prefixed block of the nested
                // message, and EndSubItem closes that limit again with the returned token. The two
                // calls must stay paired around the nested Read, or the outer loop would keep
                // reading inside the nested block or past its end.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                questId = Read(questId, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                instance.questId = questId;
                // Fields 1 and 2 are tested by separate if statements, not by the else-if chain
                // that starts at field 3. This continue is what stops a handled field from falling
                // into that chain, whose final else would call SkipField on a field that has
                // already been consumed.
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Only values 0 through 3 become a DIFFICULTY. Any other number, for example 4 or
                // -1, reaches ThrowEnumException, and the whole read fails instead of storing an
                // out-of-range enum value.
                int num2 = source.ReadInt32();
                switch (num2)
                {
                case 0:
                case 1:
                case 2:
                case 3:
                    // The cast and assignment happen only inside the accepted cases, so when the
                    // exception is thrown, instance.difficulty still holds whatever it had before
                    // this field.
                    instance.difficulty = (Solleren.Griffon.Network.DIFFICULTY)num2;
                    break;
                default:
                    source.ThrowEnumException(typeof(Solleren.Griffon.Network.DIFFICULTY), num2);
                    break;
                }
                continue;
            }
            if (num == 3)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // As with questId, the existing areaId is passed into the QuestAreaIdentifier
                // overload of Read inside its own StartSubItem and EndSubItem scope. The result is
                // written back afterwards, even when the overload returns the same object it was
                // given.
                GriffonData.QuestAreaIdentifier areaId = instance.areaId;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                areaId = Read(areaId, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                instance.areaId = areaId;
            }
            else if (num == 4)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Plain scalar fields such as this one are overwritten each time their number
                // appears, so when a field repeats, the last occurrence in the stream is the value
                // kept.
                instance.quest_potential = source.ReadInt32();
            }
            else if (num == 5)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.bgm = source.ReadInt32();
            }
            else if (num == 6)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // A string field is assigned only when ReadString returns a non-null value, and
                // otherwise keeps the value it had before this occurrence. Fields 7, 8, 9, 11 and
                // 53 follow the same rule.
                string text = source.ReadString();
                if (text != null)
                {
                    instance.questName = text;
                }
            }
            else if (num == 7)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                string text2 = source.ReadString();
                if (text2 != null)
                {
                    instance.confimText = text2;
                }
            }
            else if (num == 8)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.clientName = text3;
                }
            }
            else if (num == 9)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                string text4 = source.ReadString();
                if (text4 != null)
                {
                    instance.successCondition = text4;
                }
            }
            else if (num == 10)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // targetImageID is read with ReadUInt32 rather than ReadInt32, so the stored value
                // is the unsigned reading of the wire data. Field 55 is the only other scalar
                // field read as unsigned.
                instance.targetImageID = source.ReadUInt32();
            }
            else if (num == 11)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                string text5 = source.ReadString();
                if (text5 != null)
                {
                    instance.number = text5;
                }
            }
            else if (num == 12)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Fields 12 to 23 form a run of Int32 fields with no range check. Whatever value
                // the wire holds, negative numbers and zero included, is stored as it is.
                instance.firstRewardMoney = source.ReadInt32();
            }
            else if (num == 13)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.rewardMoney = source.ReadInt32();
            }
            else if (num == 14)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.firstRewardExp = source.ReadInt32();
            }
            else if (num == 15)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.rewardExp = source.ReadInt32();
            }
            else if (num == 16)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.firstRewardCrystal = source.ReadInt32();
            }
            else if (num == 17)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.rewardCrystal = source.ReadInt32();
            }
            else if (num == 18)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.firstRewardItemID1 = source.ReadInt32();
            }
            else if (num == 19)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.firstRewardItemID2 = source.ReadInt32();
            }
            else if (num == 20)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.firstRewardItemID3 = source.ReadInt32();
            }
            else if (num == 21)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.rewardItemID1 = source.ReadInt32();
            }
            else if (num == 22)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.rewardItemID2 = source.ReadInt32();
            }
            else if (num == 23)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.rewardItemID3 = source.ReadInt32();
            }
            else if (num == 24)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // ReadNetObject receives the current onceRewardStackItem1 so that an existing
                // object can be read into, together with the key 75 and the target type. Every
                // BountyStackItem field in this method passes the same key and options. With
                // AsReference, the stream can carry either a full object or a reference to one
                // already read, so two reward slots may end up pointing at one shared
                // BountyStackItem, and changing one then changes the other. UseConstructor has the
                // library build new instances through the type's constructor.
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.onceRewardStackItem1, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                // A null result leaves the slot's previous value in place rather than clearing it.
                // The same keep-on-null rule covers fields 25 to 32, 41 to 43 and 61 to 63.
                if (stackItem != null)
                {
                    instance.onceRewardStackItem1 = stackItem;
                }
            }
            else if (num == 25)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.onceRewardStackItem2, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.onceRewardStackItem2 = stackItem;
                }
            }
            else if (num == 26)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.onceRewardStackItem3, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.onceRewardStackItem3 = stackItem;
                }
            }
            else if (num == 27)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // The field number decides which slot receives an item: fields 24 to 26 fill the
                // once-reward slots, 27 to 29 the first-reward slots, and 30 to 32 the reward
                // slots. Changing a number here would make existing data land in a different slot
                // or be skipped.
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.firstRewardStackItem1, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.firstRewardStackItem1 = stackItem;
                }
            }
            else if (num == 28)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.firstRewardStackItem2, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.firstRewardStackItem2 = stackItem;
                }
            }
            else if (num == 29)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.firstRewardStackItem3, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.firstRewardStackItem3 = stackItem;
                }
            }
            else if (num == 30)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.rewardStackItem1, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.rewardStackItem1 = stackItem;
                }
            }
            else if (num == 31)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.rewardStackItem2, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.rewardStackItem2 = stackItem;
                }
            }
            else if (num == 32)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.rewardStackItem3, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.rewardStackItem3 = stackItem;
                }
            }
            else if (num == 33)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Fields 33 to 40 are plain Int32 values. The equipment items and their counts
                // arrive as separate fields, paired as 35 with 36, 37 with 38 and 39 with 40.
                // Nothing here checks that both halves of a pair are present, so one half can be
                // updated while the other keeps its earlier value.
                instance.completeMoney = source.ReadInt32();
            }
            else if (num == 34)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.completeCrystal = source.ReadInt32();
            }
            else if (num == 35)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.completeEquipmentItem1 = source.ReadInt32();
            }
            else if (num == 36)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.completeEquipmentItemCount1 = source.ReadInt32();
            }
            else if (num == 37)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.completeEquipmentItem2 = source.ReadInt32();
            }
            else if (num == 38)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.completeEquipmentItemCount2 = source.ReadInt32();
            }
            else if (num == 39)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.completeEquipmentItem3 = source.ReadInt32();
            }
            else if (num == 40)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.completeEquipmentItemCount3 = source.ReadInt32();
            }
            else if (num == 41)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Fields 41 to 43 are read the same way as the stack items of fields 24 to 32,
                // with the same reference tracking. A completion item may therefore be the very
                // instance already stored in an earlier reward slot.
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.completeStackedItem1, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.completeStackedItem1 = stackItem;
                }
            }
            else if (num == 42)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.completeStackedItem2, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.completeStackedItem2 = stackItem;
                }
            }
            else if (num == 43)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.completeStackedItem3, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.completeStackedItem3 = stackItem;
                }
            }
            else if (num == 44)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // ReadBoolean turns the wire value into a bool. Fields 44 to 48, 54, 67 and 68 are
                // all read this way and, like the other scalars, overwrite on repeat.
                instance.is_single = source.ReadBoolean();
            }
            else if (num == 45)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.is_main = source.ReadBoolean();
            }
            else if (num == 46)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.is_story = source.ReadBoolean();
            }
            else if (num == 47)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.is_boss = source.ReadBoolean();
            }
            else if (num == 48)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.is_huntingfield = source.ReadBoolean();
            }
            else if (num == 49)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // This uses the same QuestIdentifier overload as field 1, but starts from the
                // item's own parentQuestId. The two identifiers therefore stay independent values
                // even though they share a type.
                GriffonData.QuestIdentifier parentQuestId = instance.parentQuestId;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                parentQuestId = Read(parentQuestId, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                instance.parentQuestId = parentQuestId;
            }
            else if (num == 50)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.staminaCost = source.ReadInt32();
            }
            else if (num == 51)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.firstCampaignPoint = source.ReadInt32();
            }
            else if (num == 52)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.campaignPoint = source.ReadInt32();
            }
            else if (num == 53)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                string text6 = source.ReadString();
                if (text6 != null)
                {
                    instance.endeventName = text6;
                }
            }
            else if (num == 54)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.helpable = source.ReadBoolean();
            }
            else if (num == 55)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // starMonsterCount is stored as read. It is not compared with the lengths of
                // starMonsterIconID or starMonsterHint, which fields 56 and 57 build
                // independently.
                instance.starMonsterCount = source.ReadUInt32();
            }
            else if (num == 56)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Elements are first gathered in a temporary list and then appended after any
                // array already stored. Repeated field 56 data, even when split by other fields,
                // therefore extends the array rather than replacing it.
                uint[] array = instance.starMonsterIconID;
                List<uint> list = new List<uint>();
                // A length-delimited wire type means the packed form: one block of back-to-back
                // varints, read until HasSubValue reports that the block is exhausted. Any other
                // wire type is treated as the unpacked form in the else branch.
                if (source.WireType == ProtoBuf.WireType.String)
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    {
                        list.Add(source.ReadUInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                else
                {
                    // In the unpacked form the header of the first value has already been read, so
                    // the do-while reads one value before checking anything. TryReadFieldHeader
                    // then consumes further headers only while they carry this same field number.
                    // A header with a different number is left for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadUInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                // For example, an existing array [4, 9] plus list values 7 and 8 gives a new array
                // of length 4. The old elements are copied to indices 0 and 1 and the list from
                // index 2, giving [4, 9, 7, 8]. When no array is stored yet, the length is just
                // the list count and the old-array copy is skipped.
                uint[] array2 = array;
                int num3 = ((array2 != null) ? array2.Length : 0);
                int num4 = num3;
                uint[] array3 = new uint[num3 + list.Count];
                if (num4 != 0)
                {
                    array.CopyTo(array3, 0);
                }
                list.CopyTo(array3, num4);
                if (array3 != null)
                {
                    instance.starMonsterIconID = array3;
                }
            }
            else if (num == 57)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Strings have no packed encoding, so only the unpacked loop is needed here.
                // Consecutive field 57 headers are gathered in one pass and appended to the
                // existing starMonsterHint array in the same way as field 56.
                string[] array4 = instance.starMonsterHint;
                List<string> list2 = new List<string>();
                int fieldNumber2 = source.FieldNumber;
                do
                {
                    // Each element goes into the list exactly as ReadString returns it, without
                    // the null check that the single string fields apply.
                    list2.Add(source.ReadString());
                }
                while (source.TryReadFieldHeader(fieldNumber2));
                string[] array5 = array4;
                int num5 = ((array5 != null) ? array5.Length : 0);
                int num6 = num5;
                string[] array6 = new string[num5 + list2.Count];
                if (num6 != 0)
                {
                    array4.CopyTo(array6, 0);
                }
                list2.CopyTo(array6, num6);
                if (array6 != null)
                {
                    instance.starMonsterHint = array6;
                }
            }
            else if (num == 58)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.sharedMonsterId = source.ReadInt32();
            }
            else if (num == 59)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                int num7 = source.ReadInt32();
                // The accepted story types are 0 through 10 and 10000 through 10005. Everything
                // else, including the gap between 11 and 9999, throws. A new STORY_TYPE member
                // needs a case here or it cannot be read.
                switch (num7)
                {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 10000:
                case 10001:
                case 10002:
                case 10003:
                case 10004:
                case 10005:
                    instance.storyType = (GriffonData.STORY_TYPE)num7;
                    break;
                default:
                    source.ThrowEnumException(typeof(GriffonData.STORY_TYPE), num7);
                    break;
                }
            }
            else if (num == 60)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.resourceId = source.ReadInt32();
            }
            else if (num == 61)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Fields 61 to 63 are a fourth set of three BountyStackItem slots, read with the
                // same key, the same options and the same keep-on-null rule as fields 24 to 32.
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.onceCompleteStackedItem1, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.onceCompleteStackedItem1 = stackItem;
                }
            }
            else if (num == 62)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.onceCompleteStackedItem2, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.onceCompleteStackedItem2 = stackItem;
                }
            }
            else if (num == 63)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                GriffonData.QuestTableItem.BountyStackItem stackItem = (GriffonData.QuestTableItem.BountyStackItem)ProtoBuf.BclHelpers.ReadNetObject(instance.onceCompleteStackedItem3, source, 75, typeof(GriffonData.QuestTableItem.BountyStackItem), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                if (stackItem != null)
                {
                    instance.onceCompleteStackedItem3 = stackItem;
                }
            }
            else if (num == 64)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // storyParam is stored as a raw Int32. Nothing in this method relates it to the
                // storyType read for field 59, and the two can arrive in either order.
                instance.storyParam = source.ReadInt32();
            }
            else if (num == 65)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.population = source.ReadInt32();
            }
            else if (num == 66)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // BATTLE_RANK accepts only the exact values 10, 19, 26, 33 and 50. A number
                // between them, such as 20, throws just as an unknown large number would. A new
                // BATTLE_RANK member needs its own case here before it can be read.
                int num8 = source.ReadInt32();
                switch (num8)
                {
                case 10:
                case 19:
                case 26:
                case 33:
                case 50:
                    instance.battleRank = (Solleren.Griffon.Network.BATTLE_RANK)num8;
                    break;
                default:
                    source.ThrowEnumException(typeof(Solleren.Griffon.Network.BATTLE_RANK), num8);
                    break;
                }
            }
            else if (num == 67)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.isTutorial = source.ReadBoolean();
            }
            else if (num == 68)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.isNpcBattleQuest = source.ReadBoolean();
            }
            else if (num == 69)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.firstStaminaCost = source.ReadInt32();
            }
            else if (num == 70)
            {
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Field 70 is the highest number with its own branch. Every number from 1 to 70 is
                // handled above, so only larger numbers reach the final else.
                instance.assetBundleCatalogId = source.ReadInt32();
            }
            else
            {
                // Field numbers above 70 are passed to SkipField, which reads past the value
                // according to its wire type so that the loop stays aligned on the next header.
                // The instance is still created first, so a message made only of unknown fields
                // yields an empty item rather than null.
                if (instance == null)
                {
                    GriffonData.QuestTableItem created = new GriffonData.QuestTableItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.SkipField();
            }
        }
        // This is reached when the loop ended without a single field header and no instance was
        // passed in, for example with a zero-length sub-item. An empty item is created and noted
        // so that the caller still gets an object back.
        if (instance == null)
        {
            GriffonData.QuestTableItem emptyItem = new GriffonData.QuestTableItem();
            ProtoBuf.ProtoReader.NoteObject(emptyItem, source);
            instance = emptyItem;
        }
        // Fields are written straight onto the instance as they are read. If an exception is
        // thrown partway, such as from one of the enum checks, a passed-in instance keeps the
        // fields that were already assigned.
        return instance;
    }
}
