/*
 * Serializes a GriffonDatabase into protocol buffer wire format through protobuf-net's low-level
 * ProtoWriter API, as a piece of a TypeModel subclass. The single Write method walks the
 * database's tables in ascending field-number order, from 1 to 69, and emits each non-null table
 * element by element. Almost every element becomes a length-delimited nested message: a field
 * header, a StartSubItem token, a call to the Write overload for that element's type, then
 * EndSubItem with the same token. Field 14 is the one scalar table and is written as bare varints.
 * Field 28 is a single nested message rather than a repeated one.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;


public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes every populated table of obj into writer, with no length prefix or terminator of its
    /// own, so any framing around the database message is up to the caller. Bytes go out in the
    /// order of the statements below. A reader that uses the same field numbers therefore sees each
    /// list in the enumeration order used here. If an element's Write throws, the bytes already
    /// emitted for earlier tables stay in the writer, leaving partial output.
    /// </summary>
    private static void Write(global::GriffonData.GriffonDatabase obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact GriffonDatabase type is accepted. A derived instance reaches
        // ThrowUnexpectedSubtype, which throws before any byte is written, because this fixed
        // layout covers only the base type's members and would drop anything a subclass adds.
        if (obj.GetType() != typeof(GriffonData.GriffonDatabase))
            TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.GriffonDatabase), obj.GetType());
        // A null table is skipped, and an empty one produces the same output because the loop body
        // never runs. On the wire, a null table and an empty table therefore look identical and
        // cannot be told apart. The same holds for every table check below.
        if (obj.AllianceTable != null)
        {
            // Each element gets its own field header rather than one header for the whole list,
            // which is the unpacked encoding for repeated message fields. A table with three
            // entries writes field 1 three times in a row.
            foreach (var item in obj.AllianceTable)
            {
                // WireType.String is wire type 2, the length-delimited type used for nested
                // messages as well as text. The header is the varint of (field << 3) | wiretype.
                // For field 1 that is (1 << 3) | 2 = 10, a single byte 0x0A.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem returns a token marking where the nested message begins, so its
                // length can be recorded once the body is known. Passing null instead of the
                // element leaves the element out of the writer's recursion tracking. Tables that
                // pass item include it, and the bytes written are the same either way.
                var token = ProtoWriter.StartSubItem(null, writer);
                // Resolves at compile time to the Write overload for the element's type, so the
                // element's own fields land inside the frame opened just above.
                Write(item, writer);
                // EndSubItem must receive the exact token from the matching StartSubItem, and
                // calls must nest. Closing frames out of order or skipping this call would leave
                // the length prefix wrong and the writer's depth unbalanced for every later field.
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Field 2 repeats the pattern of field 1. It differs only in passing the element itself to
        // StartSubItem, as fields 3 to 9 also do.
        if (obj.BlowOffTable != null)
        {
            foreach (var item in obj.BlowOffTable)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.FaceTypeTable != null)
        {
            foreach (var item in obj.FaceTypeTable)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.FaceVariationTable != null)
        {
            foreach (var item in obj.FaceVariationTable)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.DescriptionDisplayTable != null)
        {
            foreach (var item in obj.DescriptionDisplayTable)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.AttributeResistanceTable != null)
        {
            foreach (var item in obj.AttributeResistanceTable)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.BattleParameterLimitTable != null)
        {
            foreach (var item in obj.BattleParameterLimitTable)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.HairStyleTable != null)
        {
            foreach (var item in obj.HairStyleTable)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.HairColorTable != null)
        {
            foreach (var item in obj.HairColorTable)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // From here on, tables switch between null and the element as the StartSubItem argument.
        // That choice changes only recursion tracking, so both forms decode identically and either
        // can be used for a new table.
        if (obj.ItemIconTable != null)
        {
            foreach (var item in obj.ItemIconTable)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.StackItemIconTable != null)
        {
            foreach (var item in obj.StackItemIconTable)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Fields 12 and 13 pass the element again, while fields 10 and 11 just above pass null.
        if (obj.KnockbackTable != null)
        {
            foreach (var item in obj.KnockbackTable)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.MapTable != null)
        {
            foreach (var item in obj.MapTable)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Unlike its neighbours, this table holds plain integers, so each entry is a scalar field
        // with no nested frame and no token.
        if (obj.MiniMapTable != null)
        {
            foreach (var item in obj.MiniMapTable)
            {
                // Variant is wire type 0, so each value carries its own header and no length
                // prefix, and the values are not packed into one block. The header for field 14 is
                // (14 << 3) | 0 = 112, a single byte 0x70.
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                // WriteInt32 emits a base-128 varint: 300 becomes 0xAC 0x02, so one entry of value
                // 300 is the three bytes 0x70 0xAC 0x02. A negative value is sign-extended to 64
                // bits and takes ten bytes, since no zigzag encoding is used.
                ProtoWriter.WriteInt32(item, writer);
            }
        }

        // Field numbers jump from 14 to 16 here, and this method writes nothing under field 15.
        if (obj.NavigationCharacterTable != null)
        {
            foreach (var item in obj.NavigationCharacterTable)
            {
                // Field numbers from 16 up need two header bytes. (16 << 3) | 2 = 130 encodes as
                // the varint 0x82 0x01, so each element from here on costs one more byte of
                // framing than fields 1 to 15 did.
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.QuestAreaMapTable != null)
        {
            foreach (var item in obj.QuestAreaMapTable)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.MobSpeechTable != null)
        {
            foreach (var item in obj.MobSpeechTable)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.GuildRankTable != null)
        {
            foreach (var item in obj.GuildRankTable)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.GuildStackedItemTable != null)
        {
            foreach (var item in obj.GuildStackedItemTable)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Fields 21, 22 and 23 each hold a separate table with identical framing. For example,
        // field 21 gives (21 << 3) | 2 = 170, encoded as 0xAA 0x01.
        if (obj.AndroidBillingTable != null)
        {
            foreach (var item in obj.AndroidBillingTable)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.NaverBillingTable != null)
        {
            foreach (var item in obj.NaverBillingTable)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.IosBillingTable != null)
        {
            foreach (var item in obj.IosBillingTable)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.ExchangeContentsItemTable != null)
        {
            foreach (var item in obj.ExchangeContentsItemTable)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Field 25 follows field 24 with the same framing but passes null. Each loop writes
        // complete fields and shares no state with its neighbours, so tables can be reordered in
        // code only if ascending byte order is not required.
        if (obj.ExchangeContentTable != null)
        {
            foreach (var item in obj.ExchangeContentTable)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.EquipItemTable != null)
        {
            foreach (var item in obj.EquipItemTable)
            {
                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.StackedItemTable != null)
        {
            foreach (var item in obj.StackedItemTable)
            {
                ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // ClientSettings is a single object, not a table, so field 28 appears at most once. When
        // it is null, nothing is written for field 28.
        if (obj.ClientSettings != null)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
            // The settings object itself is handed to StartSubItem, so it takes part in the
            // writer's recursion tracking like the element-passing tables.
            var token = ProtoWriter.StartSubItem(obj.ClientSettings, writer);
            Write(obj.ClientSettings, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        // Repeated tables resume with field 29. Everything from here to the end is again one
        // framed message per element.
        if (obj.QuestAreaLocationTable != null)
        {
            foreach (var item in obj.QuestAreaLocationTable)
            {
                ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.ConditionVisualTable != null)
        {
            foreach (var item in obj.ConditionVisualTable)
            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.RepulsiveForceTable != null)
        {
            foreach (var item in obj.RepulsiveForceTable)
            {
                ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.BattleRankTable != null)
        {
            foreach (var item in obj.BattleRankTable)
            {
                ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.CharacterDramaTable != null)
        {
            foreach (var item in obj.CharacterDramaTable)
            {
                ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.CharacterMakeBodyTable != null)
        {
            foreach (var item in obj.CharacterMakeBodyTable)
            {
                ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.CharacterMakeEquipmentTable != null)
        {
            foreach (var item in obj.CharacterMakeEquipmentTable)
            {
                ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.PrefixTable != null)
        {
            foreach (var item in obj.PrefixTable)
            {
                ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Its elements are written as nested messages through their own Write overload, not as
        // scalar varints the way field 14's integers are.
        if (obj.exSkillIDList != null)
        {
            foreach (var item in obj.exSkillIDList)
            {
                // Field 37's header is (37 << 3) | 2 = 298, encoded as the two bytes 0xAA 0x02.
                ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.PrefixLevelTable != null)
        {
            foreach (var item in obj.PrefixLevelTable)
            {
                ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Numbering jumps from 38 to 40, so no field 39 is written. Gaps do not affect decoding,
        // because each field is identified by its header and not by its position.
        if (obj.RarityTable != null)
        {
            foreach (var item in obj.RarityTable)
            {
                ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.StringTable != null)
        {
            foreach (var item in obj.StringTable)
            {
                ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.ExchangeTable != null)
        {
            foreach (var item in obj.ExchangeTable)
            {
                ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.EnhanceLevelTable != null)
        {
            foreach (var item in obj.EnhanceLevelTable)
            {
                ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.LotteryTable != null)
        {
            foreach (var item in obj.LotteryTable)
            {
                ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Numbering jumps from 44 to 46, so no field 45 is written, and the order stays strictly
        // ascending.
        if (obj.ShopItemTable != null)
        {
            foreach (var item in obj.ShopItemTable)
            {
                ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.UserRankTable != null)
        {
            foreach (var item in obj.UserRankTable)
            {
                ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.SkillTreeNodeTable != null)
        {
            foreach (var item in obj.SkillTreeNodeTable)
            {
                ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Every table here follows the same steps. Changing a table's field number changes its
        // header bytes, so the number must match what the reading side expects for that table, or
        // its entries will be skipped or misread.
        if (obj.QuestTable != null)
        {
            foreach (var item in obj.QuestTable)
            {
                ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.SkillTable != null)
        {
            foreach (var item in obj.SkillTable)
            {
                ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.SkillActionTable != null)
        {
            foreach (var item in obj.SkillActionTable)
            {
                ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.ConditionTable != null)
        {
            foreach (var item in obj.ConditionTable)
            {
                ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.BattleRankSettingsTable != null)
        {
            foreach (var item in obj.BattleRankSettingsTable)
            {
                ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.LotteryLineupTable != null)
        {
            foreach (var item in obj.LotteryLineupTable)
            {
                ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.MercenaryAiTable != null)
        {
            foreach (var item in obj.MercenaryAiTable)
            {
                ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.LevelParamTable != null)
        {
            foreach (var item in obj.LevelParamTable)
            {
                ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.MobTable != null)
        {
            foreach (var item in obj.MobTable)
            {
                ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.NgwordTable != null)
        {
            foreach (var item in obj.NgwordTable)
            {
                ProtoWriter.WriteFieldHeader(58, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.PassiveSkillTable != null)
        {
            foreach (var item in obj.PassiveSkillTable)
            {
                ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.SharedMonsterDamageRewardTable != null)
        {
            foreach (var item in obj.SharedMonsterDamageRewardTable)
            {
                ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Numbering jumps from 60 to 62, so no field 61 is written.
        if (obj.JobTable != null)
        {
            foreach (var item in obj.JobTable)
            {
                ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.AchievementTable != null)
        {
            foreach (var item in obj.AchievementTable)
            {
                ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.RewardTable != null)
        {
            foreach (var item in obj.RewardTable)
            {
                ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.BattleDemographicTable != null)
        {
            foreach (var item in obj.BattleDemographicTable)
            {
                ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.AvatarItemDataTable != null)
        {
            foreach (var item in obj.AvatarItemDataTable)
            {
                ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.PassiveSkillLearningTable != null)
        {
            foreach (var item in obj.PassiveSkillLearningTable)
            {
                ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (obj.TalkNpcTable != null)
        {
            foreach (var item in obj.TalkNpcTable)
            {
                ProtoWriter.WriteFieldHeader(68, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(null, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // The last table written is field 69. After its loop the method returns with no end
        // marker, because a protobuf message ends where its enclosing length or the stream ends.
        if (obj.BattlePointTable != null)
        {
            foreach (var item in obj.BattlePointTable)
            {
                // Field 69's header is (69 << 3) | 2 = 554, encoded as the varint bytes 0xAA 0x04.
                ProtoWriter.WriteFieldHeader(69, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                // Closes this entry's frame so the next element's header, or whatever the caller
                // writes after the database, starts at the right position.
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
