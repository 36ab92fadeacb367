#pragma warning disable CS1591, CS0612, CS3021
using global::System;
using global::ProtoBuf;

public sealed partial class GriffonDataSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a StackItem from the reader and returns it. When the caller passes null, the object is
    /// created only when first needed, inside whichever branch runs first, and NoteObject registers
    /// it at once so that references met later in the same stream can resolve to it. Callers must
    /// use the returned object, since it may not be the one passed in.
    /// </summary>
    private static global::GriffonData.StackItem Read(global::GriffonData.StackItem instance, global::ProtoBuf.ProtoReader source) {int num;
        // ReadFieldHeader yields the next field number, or zero or less once the current message
        // ends; each matched case ends with continue, so only unmatched numbers fall through to
        // the skip below the switch.
        while ((num = source.ReadFieldHeader()) > 0) {
            int value;
            string text;
            switch(num) {
                case 1:
                    // The lazy-create check is repeated in every case because the first field on
                    // the wire can be any of them, or none at all; field order on the wire is not
                    // relied on.
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    instance.id = source.ReadInt32();
                    continue;
                case 2:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    // The null check keeps any name already on the instance when the reader gives
                    // back null; description below follows the same rule.
                    text = source.ReadString();
                    if(text != null) instance.name = text;
                    continue;
                case 3:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    instance.maxCount = source.ReadInt32();
                    continue;
                case 4:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    instance.iconId = source.ReadInt32();
                    continue;
                case 5:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    // Wire integers map to ITEM_EFFECT_TYPE through an explicit table rather than
                    // a cast: wire 6 becomes STONE and wire 10 becomes RAREPOINT. There is no case
                    // for 0, so a zero on the wire reaches the default branch.
                    value = source.ReadInt32();
                    switch(value) {
                        case 1: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.AUXILIARY; break;
                        case 2: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.STAMINA; break;
                        case 3: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.CONDITION; break;
                        case 4: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.SKILL_RESET; break;
                        case 5: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.EVOLUTION_MATERIAL; break;
                        case 6: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.STONE; break;
                        case 7: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.GOLD; break;
                        case 8: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.COIN; break;
                        case 9: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.CRYSTAL; break;
                        case 10: instance.effectType = global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE.RAREPOINT; break;
                        // Any wire number outside 1 to 10 reaches ThrowEnumException, which aborts
                        // the read and reports the enum type and the bad value.
                        default: source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE), value); break;
                    }
                    continue;
                case 6:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    instance.effectParam = source.ReadInt32();
                    continue;
                case 7:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    // This table starts at 0, so wire 0 gives ONE_TIME and wire 2 gives PVP_COUNT;
                    // a 3 or a negative value throws.
                    value = source.ReadInt32();
                    switch(value) {
                        case 0: instance.continuanceType = global::Solleren.Griffon.Network.CONTINUANCE_TYPE.ONE_TIME; break;
                        case 1: instance.continuanceType = global::Solleren.Griffon.Network.CONTINUANCE_TYPE.TIME_RESTRICTION; break;
                        case 2: instance.continuanceType = global::Solleren.Griffon.Network.CONTINUANCE_TYPE.PVP_COUNT; break;
                        default: source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.CONTINUANCE_TYPE), value); break;
                    }
                    continue;
                case 8:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    instance.effectTime = source.ReadInt32();
                    continue;
                case 9:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    text = source.ReadString();
                    if(text != null) instance.description = text;
                    continue;
                case 10:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    // STACKED_ITEM_TYPE accepts wire 0 to 3, for example 3 gives MEDAL; anything
                    // else throws.
                    value = source.ReadInt32();
                    switch(value) {
                        case 0: instance.itemType = global::GriffonData.STACKED_ITEM_TYPE.GENERAL; break;
                        case 1: instance.itemType = global::GriffonData.STACKED_ITEM_TYPE.EVENT_TICKETS; break;
                        case 2: instance.itemType = global::GriffonData.STACKED_ITEM_TYPE.EVOLUTION_ITEM; break;
                        case 3: instance.itemType = global::GriffonData.STACKED_ITEM_TYPE.MEDAL; break;
                        default: source.ThrowEnumException(typeof(global::GriffonData.STACKED_ITEM_TYPE), value); break;
                    }
                    continue;
                case 11:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
                    }
                    // The icon is read as a net object with AsReference and UseConstructor, and
                    // the current Icon is passed in for the reader to fill or replace. With
                    // AsReference, an icon already seen in the stream can come back as that same
                    // object.
                    global::GriffonData.ItemIconData icon = (global::GriffonData.ItemIconData)global::ProtoBuf.BclHelpers.ReadNetObject(instance.Icon, source, 28, typeof(global::GriffonData.ItemIconData), global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                    // Only a non-null result replaces Icon, so an empty reference leaves the
                    // existing icon in place.
                    if(icon != null) instance.Icon = icon;
                    continue;
            }
            // Unknown field numbers still force creation, so a message holding only unrecognised
            // fields returns an object; SkipField then consumes the value according to its wire
            // type and keeps the reader aligned on the next header.
            if(instance == null) {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
            }
            source.SkipField();
        }
        // For an empty message with a null argument the loop never runs, and this step makes the
        // method return a new default StackItem rather than null.
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.StackItem(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a RepulsiveForceData as up to three fields, each skipped when zero, so an all-zero
    /// record writes no fields.
    /// </summary>
    private static void Write(global::GriffonData.RepulsiveForceData instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted; an object of a derived type would lose its extra
        // members here, so ThrowUnexpectedSubtype stops the write before any byte is emitted.
        if((object)instance.GetType() != typeof(global::GriffonData.RepulsiveForceData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.RepulsiveForceData), ((object)instance).GetType());
        }
        uint repulsiveForceValue = instance.repulsiveForceValue;
        if (repulsiveForceValue != 0) {
            // Field 1 as a varint: for a value of 300 this emits the header byte 0x08, that is (1
            // << 3) | 0, then the varint bytes 0xAC 0x02.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(repulsiveForceValue, dest);
        }
        float initialSpeed = instance.initialSpeed;
        if (initialSpeed != 0) {
            // Floats use Fixed32, so field 2 always costs the header byte 0x15, that is (2 << 3) |
            // 5, plus four bytes whatever the value. The != 0 test also skips -0.0, since it
            // compares equal to zero.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(initialSpeed, dest);
        }
        float moveTime = instance.moveTime;
        if (moveTime != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(moveTime, dest);
        }
    }
    /// <summary>
    /// Mirrors the writer above: field 1 is read as an unsigned varint and fields 2 and 3 as 32-bit
    /// floats, with the same lazy creation, skipping and empty-message rules as the StackItem
    /// reader. A field absent on the wire leaves whatever the passed instance already held.
    /// </summary>
    private static global::GriffonData.RepulsiveForceData Read(global::GriffonData.RepulsiveForceData instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.RepulsiveForceData(), source);
                    }
                    instance.repulsiveForceValue = source.ReadUInt32();
                    continue;
                case 2:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.RepulsiveForceData(), source);
                    }
                    instance.initialSpeed = source.ReadSingle();
                    continue;
                case 3:
                    if((object)(instance) == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.RepulsiveForceData(), source);
                    }
                    instance.moveTime = source.ReadSingle();
                    continue;
            }
            if(instance == null) {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.RepulsiveForceData(), source);
            }
            source.SkipField();
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GriffonData.RepulsiveForceData(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only field 1, and only when code is nonzero, so a zero code produces an empty
    /// sub-item.
    /// </summary>
    private static void Write(global::GriffonData.QuestAreaIdentifier instance, global::ProtoBuf.ProtoWriter dest) {
        int code = instance.code;
        if (code != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(code, dest);
        }
    }
    /// <summary>
    /// Reads into the given instance without ever creating one, assigning code straight from field
    /// 1 and skipping every other field. If field 1 is absent, code keeps its incoming value, which
    /// pairs with the writer omitting zero.
    /// </summary>
    private static global::GriffonData.QuestAreaIdentifier Read(global::GriffonData.QuestAreaIdentifier instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    instance.code = source.ReadInt32();
                    continue;
            }
            source.SkipField();
        }
        return instance;
    }
    /// <summary>
    /// Writes a lone QuestItemType as field 1 followed by its wire number, 0 for MasterItem and 1
    /// for MasterStackedItem. The header is emitted before the switch, so an unmapped value throws
    /// after the header is already in the output.
    /// </summary>
    private static void Write(global::GriffonData.QuestItemType instance, global::ProtoBuf.ProtoWriter dest) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(instance) {
            case global::GriffonData.QuestItemType.MasterItem: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
            case global::GriffonData.QuestItemType.MasterStackedItem: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance); break;
        }
    }
    /// <summary>
    /// Reads one varint with no field loop and maps it back: 0 gives MasterItem, 1 gives
    /// MasterStackedItem, anything else throws. The instance argument is not consulted.
    /// </summary>
    private static global::GriffonData.QuestItemType Read(global::GriffonData.QuestItemType instance, global::ProtoBuf.ProtoReader source) {
        global::GriffonData.QuestItemType result = default(global::GriffonData.QuestItemType);int value = source.ReadInt32();
        switch(value) {
            case 0: result = global::GriffonData.QuestItemType.MasterItem; break;
            case 1: result = global::GriffonData.QuestItemType.MasterStackedItem; break;
            default: source.ThrowEnumException(typeof(global::GriffonData.QuestItemType), value); break;
        }
        return result;
    }
    /// <summary>
    /// Writes a QuestAreaLocationData field by field in ascending number order, after the same
    /// exact-type check as above. Field numbers run from 1 to 30, and 6 is never emitted.
    /// </summary>
    private static void Write(global::GriffonData.QuestAreaLocationData instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::GriffonData.QuestAreaLocationData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.QuestAreaLocationData), ((object)instance).GetType());
        }
        global::GriffonData.QuestAreaIdentifier id = instance.id;
        // The id sub-item is written unconditionally: StartSubItem opens a length-delimited block,
        // the QuestAreaIdentifier overload fills it and EndSubItem closes it using the token. Each
        // StartSubItem has to be closed by its own EndSubItem before the next field starts, since
        // the token identifies the open block.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
        Write(id, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        // Strings are skipped only when null; an empty string is still written as field 2 with
        // length zero, so empty and absent stay distinct on the wire.
        string name = instance.name;
        if (name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        int icon = instance.icon;
        if (icon != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(icon, dest);
        }
        int backgroundId = instance.backgroundId;
        if (backgroundId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(backgroundId, dest);
        }
        global::Solleren.Griffon.Network.ATTRIBUTE attribute = instance.attribute;
        // The check against NORMAL skips the header, so the NORMAL case inside the switch is never
        // reached here. It is kept so that every member maps to a fixed wire number: EARTH writes
        // 1, ATTRIBUTE_MAX writes 7.
        if (attribute != global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            switch(attribute) {
                case global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.EARTH: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.WATER: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.FIRE: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.WIND: ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.LIGHT: ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.DARK: ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX: ProtoBuf.ProtoWriter.WriteInt32((int)7, dest); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, attribute); break;
            }
        }
        // bossAttribute uses the same ATTRIBUTE mapping as attribute but goes to field 7.
        global::Solleren.Griffon.Network.ATTRIBUTE bossAttribute = instance.bossAttribute;
        if (bossAttribute != global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            switch(bossAttribute) {
                case global::Solleren.Griffon.Network.ATTRIBUTE.NORMAL: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.EARTH: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.WATER: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.FIRE: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.WIND: ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.LIGHT: ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.DARK: ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); break;
                case global::Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX: ProtoBuf.ProtoWriter.WriteInt32((int)7, dest); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, bossAttribute); break;
            }
        }
        uint bossMonsterID = instance.bossMonsterID;
        if (bossMonsterID != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(bossMonsterID, dest);
        }
        string bossName = instance.bossName;
        if (bossName != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(bossName, dest);
        }
        global::GriffonData.QuestIdentifier bossQuestId = instance.bossQuestId;
        // Like id and parentAreaId, bossQuestId is written even when its value is the default, so
        // fields 1, 10 and 26 are always present. The token variable is reused because each
        // sub-item is closed before the next one opens.
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
        token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
        Write(bossQuestId, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        // Repeated fields are written unpacked: each element gets its own field-11 header, byte
        // 0x58, before its value, so [MasterItem, MasterStackedItem] emits 0x58 0x00 0x58 0x01. A
        // null array and an empty one both write nothing, so the two cannot be told apart on the
        // wire.
        global::GriffonData.QuestItemType[] itemTypes = instance.itemTypes;
        if (itemTypes != null) {
            global::GriffonData.QuestItemType item;
            for (int i = 0; i < itemTypes.Length; ++i) {
                item = itemTypes[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                // An unmapped element throws after its header has been written, leaving the output
                // partly written.
                switch(item) {
                    case global::GriffonData.QuestItemType.MasterItem: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                    case global::GriffonData.QuestItemType.MasterStackedItem: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, item); break;
                }
            }
        }
        // itemCodes goes to field 12 with the same per-element layout; this method does not check
        // that its length matches itemTypes.
        int[] itemCodes = instance.itemCodes;
        if (itemCodes != null) {
            for (int i = 0; i < itemCodes.Length; ++i) {
                int item = itemCodes[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        bool isCurrentCampaignArea = instance.isCurrentCampaignArea;
        // Booleans are written only when true, so false is encoded by absence; WriteBoolean then
        // emits the single varint byte 1.
        if (isCurrentCampaignArea) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isCurrentCampaignArea, dest);
        }
        global::Solleren.Griffon.Network.CAMPAIGN_TYPE campaignType = instance.campaignType;
        // CAMPAIGN_TYPE maps members to wire numbers 0 to 8. NORMAL is omitted as the default.
        if (campaignType != global::Solleren.Griffon.Network.CAMPAIGN_TYPE.NORMAL) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
            switch(campaignType) {
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.NORMAL: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.GUILD_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.EVENT_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.DAILY_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.DAY_OF_WEEK_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.SHARED_MONSTER_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.SPECIAL_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.SPECIAL2_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)7, dest); break;
                case global::Solleren.Griffon.Network.CAMPAIGN_TYPE.TIME_LIMITED_QUEST: ProtoBuf.ProtoWriter.WriteInt32((int)8, dest); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, campaignType); break;
            }
        }
        int campaignCode = instance.campaignCode;
        if (campaignCode != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(campaignCode, dest);
        }
        global::Solleren.Griffon.Network.DIFFICULTY difficulty = instance.difficulty;
        // The default here is NONE, written as 0. EASY, NORMAL and HARD map to 1 to
        // 3.
        if (difficulty != global::Solleren.Griffon.Network.DIFFICULTY.NONE) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
            switch(difficulty) {
                case global::Solleren.Griffon.Network.DIFFICULTY.NONE: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                case global::Solleren.Griffon.Network.DIFFICULTY.EASY: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                case global::Solleren.Griffon.Network.DIFFICULTY.NORMAL: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                case global::Solleren.Griffon.Network.DIFFICULTY.HARD: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, difficulty); break;
            }
        }
        // The three bounty amounts, fields 17 to 19, are omitted one by one, so a bounty with only
        // experience writes just field 18.
        int campaignBountyGold = instance.campaignBountyGold;
        if (campaignBountyGold != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(campaignBountyGold, dest);
        }
        int campaignBountyExp = instance.campaignBountyExp;
        if (campaignBountyExp != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(campaignBountyExp, dest);
        }
        int campaignBountyPoint = instance.campaignBountyPoint;
        if (campaignBountyPoint != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(campaignBountyPoint, dest);
        }
        // The bounty item arrays repeat the itemTypes and itemCodes layout on fields 20 and 21,
        // with the same unpacked encoding and the same throw on an unmapped item type.
        global::GriffonData.QuestItemType[] campaignBountyItemTypes = instance.campaignBountyItemTypes;
        if (campaignBountyItemTypes != null) {
            global::GriffonData.QuestItemType item;
            for (int i = 0; i < campaignBountyItemTypes.Length; ++i) {
                item = campaignBountyItemTypes[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
                switch(item) {
                    case global::GriffonData.QuestItemType.MasterItem: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                    case global::GriffonData.QuestItemType.MasterStackedItem: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, item); break;
                }
            }
        }
        int[] campaignBountyItemCodes = instance.campaignBountyItemCodes;
        if (campaignBountyItemCodes != null) {
            for (int i = 0; i < campaignBountyItemCodes.Length; ++i) {
                int item = campaignBountyItemCodes[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        bool enableChat = instance.enableChat;
        if (enableChat) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(enableChat, dest);
        }
        // page, posx and posy, fields 23 to 25, are skipped when zero, so a position at the origin
        // is sent as no fields at all and reads back as zero.
        int page = instance.page;
        if (page != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(page, dest);
        }
        int posx = instance.posx;
        if (posx != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(posx, dest);
        }
        int posy = instance.posy;
        if (posy != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(posy, dest);
        }
        global::GriffonData.QuestAreaIdentifier parentAreaId = instance.parentAreaId;
        // Field 26 needs a two-byte header, 0xD2 0x01, because (26 << 3) | 2 is 210 and field
        // numbers above 15 no longer fit in one header byte; every field from 16 on pays that
        // extra byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
        token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
        Write(parentAreaId, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        string description = instance.description;
        if (description != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        string dailyQuestSpriteName = instance.dailyQuestSpriteName;
        if (dailyQuestSpriteName != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(dailyQuestSpriteName, dest);
        }
        int dayOfTheWeek = instance.dayOfTheWeek;
        if (dayOfTheWeek != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(dayOfTheWeek, dest);
        }
        // isNpcBattleQuest is the last field, 30; no terminator follows, because the end of the
        // message is marked by the enclosing length or the end of the stream.
        bool isNpcBattleQuest = instance.isNpcBattleQuest;
        if (isNpcBattleQuest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isNpcBattleQuest, dest);
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021
