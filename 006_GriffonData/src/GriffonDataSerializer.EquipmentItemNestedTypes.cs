/*
 * Serializes four GriffonData types with protobuf-net: the Enhancement, Prefix and Evolution types
 * nested in EquipmentItem, and ExchangeContentsItemTableInfo. Each type has a Write that emits
 * numbered fields and a Read that builds a new object or merges into an existing one. Write leaves
 * out zero ints, false bools, null references and a NORMAL rarity, and sends each int array as one
 * varint field per element. Read accepts those arrays either unpacked or packed, appends them to
 * any array the object already holds, creates its target on the first field, skips unknown field
 * numbers, and never returns null. ExchangeContentsItemTableInfo nests EquipmentItem and StackItem
 * through BclHelpers net-object calls, so each key number and option set must match between its
 * Write and its Read.
 */
#pragma warning disable 1591

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel {
        /// <summary>
        /// Writes up to three varint fields, numbered 1 to 3, in that fixed order. The Read below
        /// must use the same numbers and wire types, because a value written under one number is
        /// only recovered by the case with that number.
        /// </summary>
        private static void Write(GriffonData.EquipmentItem.Enhancement obj, ProtoWriter writer) {
            // The check compares exact runtime types, so a subclass instance is handed to
            // ThrowUnexpectedSubtype instead of being written as its base type, which would lose
            // the subclass's own members.
            if (obj.GetType() != typeof(GriffonData.EquipmentItem.Enhancement)) ThrowUnexpectedSubtype(typeof(GriffonData.EquipmentItem.Enhancement), obj.GetType());
            // A zero value is not written at all. On Read a missing field leaves the member
            // untouched, so zero only comes back as zero when the target object already holds
            // zero.
            if (obj.composition_exp != (int)(0)) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.composition_exp, writer);
            }
            if (obj.success_rate != (int)(0)) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.success_rate, writer);
            }
            if (obj.max_lv != (int)(0)) {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.max_lv, writer);
            }
        }
        /// <summary>
        /// Merges fields from the reader into obj, or into a new instance if obj is null, and
        /// returns the object it filled. The caller must use the return value, because it differs
        /// from the argument whenever null is passed in.
        /// </summary>
        private static GriffonData.EquipmentItem.Enhancement Read(GriffonData.EquipmentItem.Enhancement obj, ProtoReader source) {
            int num;
            // ReadFieldHeader returns the next field number, and 0 once the current message or
            // sub-item ends. That 0 is the only way out of this loop.
            while ((num =source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        // The instance is built only when the first field arrives, so a
                        // caller-supplied object is reused and not replaced. The same guard
                        // appears in every case because any field may come first.
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Enhancement();
            // NoteObject registers the new instance with the reader straight after construction,
            // before any member is filled.
            ProtoReader.NoteObject(obj, source);
                        }
                        // num holds the field number until the switch picks a case and is then
                        // reused for the value. This is safe because the field number is no longer
                        // needed inside the case.
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.composition_exp = num;
                        continue;
                        }
                    case 2: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Enhancement();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.success_rate = num;
                        continue;
                        }
                    case 3: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Enhancement();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.max_lv = num;
                        continue;
                        }
                    // Field numbers this type does not know are still allowed: the object is
                    // created and SkipField moves past the unknown value, so data written with
                    // extra fields can be read without error.
                    default: {
                        if (obj == null) {
                            obj = new GriffonData.EquipmentItem.Enhancement();
            ProtoReader.NoteObject(obj, source);
                        }
            
                        source.SkipField();
                        continue;
                        }
                }
            }
            // Reached when the input held no fields and obj was null. An empty message, or one
            // holding only zero values that Write left out, therefore yields a new default
            // instance instead of null.
            if (((object)obj) == null) {
                   obj = new GriffonData.EquipmentItem.Enhancement();
            ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        /// <summary>
        /// Writes seven fields. Fields 1 and 4 to 6 are int arrays sent unpacked, meaning one
        /// header and varint per element; fields 2, 3 and 7 are single ints left out when zero.
        /// </summary>
        private static void Write(GriffonData.EquipmentItem.Prefix obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(GriffonData.EquipmentItem.Prefix)) ThrowUnexpectedSubtype(typeof(GriffonData.EquipmentItem.Prefix), obj.GetType());
            // A null array writes nothing, and so does an empty one because the loop body never
            // runs. Read cannot tell the two apart, so an empty array does not survive the round
            // trip. For example, GrantRates = [] reads back as whatever the target held, which is
            // null on a new instance.
            if (obj.GrantRates != null) {
                global::System.Int32[] GrantRates = obj.GrantRates;
                // Each element gets its own field-1 header, so [5, 7] goes out as two field-1
                // entries in array order, and Read rebuilds them in the same order.
                for (int i = 0; i < GrantRates.Length; i ++) if (true) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(GrantRates[i], writer);
                }
            }
            if (obj.min_slot_num != (int)(0)) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.min_slot_num, writer);
            }
            if (obj.max_slot_num != (int)(0)) {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.max_slot_num, writer);
            }
            if (obj.grant_slot1 != null) {
                global::System.Int32[] grant_slot1 = obj.grant_slot1;
                for (int i = 0; i < grant_slot1.Length; i ++) if (true) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(grant_slot1[i], writer);
                }
            }
            if (obj.grant_slot2 != null) {
                global::System.Int32[] grant_slot2 = obj.grant_slot2;
                for (int i = 0; i < grant_slot2.Length; i ++) if (true) {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(grant_slot2[i], writer);
                }
            }
            if (obj.grant_slot3 != null) {
                global::System.Int32[] grant_slot3 = obj.grant_slot3;
                for (int i = 0; i < grant_slot3.Length; i ++) if (true) {
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(grant_slot3[i], writer);
                }
            }
            // Field 7 follows the three grant_slot arrays, so changing the written order does not
            // matter to Read, which dispatches on the number alone.
            if (obj.category2_slot_num != (int)(0)) {
                ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.category2_slot_num, writer);
            }
        }
        /// <summary>
        /// Matches Write field for field. The four array cases share one merge routine that only
        /// differs in which member it reads and assigns.
        /// </summary>
        private static GriffonData.EquipmentItem.Prefix Read(GriffonData.EquipmentItem.Prefix obj, ProtoReader source) {
            int num;
            while ((num =source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
                        // The current array is taken first because incoming values are appended to
                        // it, not used to replace it.
                        global::System.Int32[] old = ((obj as GriffonData.EquipmentItem.Prefix).GrantRates);
                        global::System.Collections.Generic.List<global::System.Int32> newList = new global::System.Collections.Generic.List<global::System.Int32>();
                        // Two encodings are accepted for one repeated field. A
                        // non-length-delimited wire type means unpacked entries, as Write
                        // produces. WireType.String means a packed block holding many varints
                        // under a single header.
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            // The field number is stored so that TryReadFieldHeader below consumes
                            // only further headers with this same number. A run of consecutive
                            // entries is then gathered into one list, and a single array is built
                            // for the whole run.
                            global::System.Int32 field = source.FieldNumber;
                            do {
                                num = ((global::System.Int32)source.ReadInt32());
                                newList.Add(num);
                            } while (source.TryReadFieldHeader(field));
                        } else {
                            // StartSubItem enters the length-delimited block, and the token it
                            // returns must be handed to EndSubItem once the block has been read.
                            global::ProtoBuf.SubItemToken stoken = ProtoReader.StartSubItem(source);
                            while (true) {
                                // HasSubValue reports whether the packed block still holds data,
                                // so the loop reads varints until the block's length is used up. A
                                // block of length zero adds nothing.
                                if (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                {
                                    num = ((global::System.Int32)source.ReadInt32());
                                    newList.Add(num);
                                } else break;
                            }
                            // Closing the sub-item hands the reader back to the enclosing message,
                            // so the outer loop's next ReadFieldHeader sees the field after the
                            // block.
                            ProtoReader.EndSubItem(stoken, source);
                        }
                        // The merged array is the old values followed by the new ones. For
                        // example, an existing [1, 2] plus incoming entries 3 and 4 gives oldLen
                        // 2, newLen 2 and a result of [1, 2, 3, 4]. If field 1 entries are split
                        // by another field, this case runs once per run and appends each time.
                        global::System.Int32 oldLen = old == null ? 0 : old.Length;
                        global::System.Int32 newLen = newList.Count;
                        global::System.Int32[] result = new global::System.Int32[oldLen + newLen];
                        if (oldLen != 0) old.CopyTo(result, 0);
                        newList.CopyTo(result, oldLen);
                        old = result;
                        // The member is set to a newly allocated array, so any reference to the
                        // previous array still sees the old contents.
                        do { if (old != null) (obj as GriffonData.EquipmentItem.Prefix).GrantRates = old; } while(false);
                        continue;
                        }
                    case 2: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.min_slot_num = num;
                        continue;
                        }
                    case 3: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.max_slot_num = num;
                        continue;
                        }
                    case 4: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
                        // Field 4 fills grant_slot1 with the same unpacked-or-packed merge as
                        // GrantRates, appending to any existing array.
                        global::System.Int32[] old = ((obj as GriffonData.EquipmentItem.Prefix).grant_slot1);
                        global::System.Collections.Generic.List<global::System.Int32> newList = new global::System.Collections.Generic.List<global::System.Int32>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            global::System.Int32 field = source.FieldNumber;
                            do {
                                num = ((global::System.Int32)source.ReadInt32());
                                newList.Add(num);
                            } while (source.TryReadFieldHeader(field));
                        } else {
                            global::ProtoBuf.SubItemToken stoken = ProtoReader.StartSubItem(source);
                            while (true) {
                                if (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                {
                                    num = ((global::System.Int32)source.ReadInt32());
                                    newList.Add(num);
                                } else break;
                            }
                            ProtoReader.EndSubItem(stoken, source);
                        }
                        global::System.Int32 oldLen = old == null ? 0 : old.Length;
                        global::System.Int32 newLen = newList.Count;
                        global::System.Int32[] result = new global::System.Int32[oldLen + newLen];
                        if (oldLen != 0) old.CopyTo(result, 0);
                        newList.CopyTo(result, oldLen);
                        old = result;
                        do { if (old != null) (obj as GriffonData.EquipmentItem.Prefix).grant_slot1 = old; } while(false);
                        continue;
                        }
                    case 5: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
                        // Field 5 fills grant_slot2 with the same merge, appending incoming values
                        // after the current ones.
                        global::System.Int32[] old = ((obj as GriffonData.EquipmentItem.Prefix).grant_slot2);
                        global::System.Collections.Generic.List<global::System.Int32> newList = new global::System.Collections.Generic.List<global::System.Int32>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            global::System.Int32 field = source.FieldNumber;
                            do {
                                num = ((global::System.Int32)source.ReadInt32());
                                newList.Add(num);
                            } while (source.TryReadFieldHeader(field));
                        } else {
                            global::ProtoBuf.SubItemToken stoken = ProtoReader.StartSubItem(source);
                            while (true) {
                                if (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                {
                                    num = ((global::System.Int32)source.ReadInt32());
                                    newList.Add(num);
                                } else break;
                            }
                            ProtoReader.EndSubItem(stoken, source);
                        }
                        global::System.Int32 oldLen = old == null ? 0 : old.Length;
                        global::System.Int32 newLen = newList.Count;
                        global::System.Int32[] result = new global::System.Int32[oldLen + newLen];
                        if (oldLen != 0) old.CopyTo(result, 0);
                        newList.CopyTo(result, oldLen);
                        old = result;
                        do { if (old != null) (obj as GriffonData.EquipmentItem.Prefix).grant_slot2 = old; } while(false);
                        continue;
                        }
                    case 6: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
                        // Field 6 fills grant_slot3 with the same merge, appending incoming values
                        // after the current ones.
                        global::System.Int32[] old = ((obj as GriffonData.EquipmentItem.Prefix).grant_slot3);
                        global::System.Collections.Generic.List<global::System.Int32> newList = new global::System.Collections.Generic.List<global::System.Int32>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            global::System.Int32 field = source.FieldNumber;
                            do {
                                num = ((global::System.Int32)source.ReadInt32());
                                newList.Add(num);
                            } while (source.TryReadFieldHeader(field));
                        } else {
                            global::ProtoBuf.SubItemToken stoken = ProtoReader.StartSubItem(source);
                            while (true) {
                                if (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                {
                                    num = ((global::System.Int32)source.ReadInt32());
                                    newList.Add(num);
                                } else break;
                            }
                            ProtoReader.EndSubItem(stoken, source);
                        }
                        global::System.Int32 oldLen = old == null ? 0 : old.Length;
                        global::System.Int32 newLen = newList.Count;
                        global::System.Int32[] result = new global::System.Int32[oldLen + newLen];
                        if (oldLen != 0) old.CopyTo(result, 0);
                        newList.CopyTo(result, oldLen);
                        old = result;
                        do { if (old != null) (obj as GriffonData.EquipmentItem.Prefix).grant_slot3 = old; } while(false);
                        continue;
                        }
                    // Field 7 is a plain int, so a repeated field 7 overwrites the value and the
                    // last one read wins, unlike the array fields, which accumulate.
                    case 7: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.category2_slot_num = num;
                        continue;
                        }
                    default: {
                        if (obj == null) {
                            obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
                        }
            
                        source.SkipField();
                        continue;
                        }
                }
            }
            if (((object)obj) == null) {
                   obj = new GriffonData.EquipmentItem.Prefix();
            ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        /// <summary>
        /// Writes eight fields. Field 2 turns the RARITY enum into fixed wire numbers through an
        /// explicit table and does not use the enum's own numeric values, so Read must hold exactly
        /// the same table.
        /// </summary>
        private static void Write(GriffonData.EquipmentItem.Evolution obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(GriffonData.EquipmentItem.Evolution)) ThrowUnexpectedSubtype(typeof(GriffonData.EquipmentItem.Evolution), obj.GetType());
            if (obj.afterItemId != (int)(0)) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.afterItemId, writer);
            }
            // NORMAL is treated as the default and left out. Read then leaves materialRarity at
            // whatever the class default is.
            if (obj.materialRarity != global::Solleren.Griffon.Network.RARITY.NORMAL) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
// The rarity is copied into a local once, and every branch of the table compares against that
// copy.
global::Solleren.Griffon.Network.RARITY val = obj.materialRarity;
// This branch cannot be reached from the check above, because NORMAL was already excluded. It
// keeps the table symmetric with Read.
if (val == global::Solleren.Griffon.Network.RARITY.NORMAL) {
 ProtoWriter.WriteInt32((global::System.Int32)0, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.RARE) {
 ProtoWriter.WriteInt32((global::System.Int32)10, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.RARE_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)13, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)16, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.SUPER_RARE) {
 ProtoWriter.WriteInt32((global::System.Int32)20, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)23, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)26, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.ULTRA_RARE) {
 ProtoWriter.WriteInt32((global::System.Int32)30, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)33, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)36, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.GREAT_RARE) {
 ProtoWriter.WriteInt32((global::System.Int32)40, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)43, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS) {
 ProtoWriter.WriteInt32((global::System.Int32)46, writer);
} else if (val == global::Solleren.Griffon.Network.RARITY.LEGEND) {
 ProtoWriter.WriteInt32((global::System.Int32)50, writer);
} else {
 // Any RARITY value not named in the table, such as an int cast to RARITY that matches no listed
 // member, goes to ThrowEnumException with the writer, and nothing is written for the value.
 ProtoWriter.ThrowEnumException(writer, val);
}
            }
            // materialStackItem and materialStackItemCount are written as separate repeated fields
            // 3 and 4. Nothing here ties their lengths or positions together, so any pairing
            // between them is kept only by the element order inside each array.
            if (obj.materialStackItem != null) {
                global::System.Int32[] materialStackItem = obj.materialStackItem;
                for (int i = 0; i < materialStackItem.Length; i ++) if (true) {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(materialStackItem[i], writer);
                }
            }
            // Field 4 is written only after every field 3 entry, so on Read each array arrives as
            // one run and is merged in a single step.
            if (obj.materialStackItemCount != null) {
                global::System.Int32[] materialStackItemCount = obj.materialStackItemCount;
                for (int i = 0; i < materialStackItemCount.Length; i ++) if (true) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(materialStackItemCount[i], writer);
                }
            }
            if (obj.gold != (int)(0)) {
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.gold, writer);
            }
            // The bools are written only when true. A false value is left out, so Read keeps
            // whatever the target already holds for that member.
            if (obj.materialUnusable != (bool)(false)) {
                ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteBoolean(obj.materialUnusable, writer);
            }
            if (obj.selfEvolving != (bool)(false)) {
                ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteBoolean(obj.selfEvolving, writer);
            }
            // masterSeriesCode is a plain int left out when zero, the same as afterItemId and
            // gold.
            if (obj.masterSeriesCode != (int)(0)) {
                ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.masterSeriesCode, writer);
            }
        }
        /// <summary>
        /// Matches Evolution's Write. Field 2 turns wire numbers back into RARITY through the
        /// mirrored table, fields 3 and 4 append to arrays, and the rest overwrite scalars.
        /// </summary>
        private static GriffonData.EquipmentItem.Evolution Read(GriffonData.EquipmentItem.Evolution obj, ProtoReader source) {
            // Holds the decoded rarity between the table lookup and the assignment to the object.
            global::Solleren.Griffon.Network.RARITY __RARITY;
            int num;
            while ((num =source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        if (obj == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.afterItemId = num;
                        continue;
                        }
                    case 2: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        // val is declared without a value, so every branch of the table below must
                        // assign it.
                        global::Solleren.Griffon.Network.RARITY val;
                        // Only the listed wire values are accepted. For example, 13 maps to
                        // RARE_PLUS, while 11 throws.
                        num = ((global::System.Int32)source.ReadInt32());
if (num == (int)(0)) {
 val = global::Solleren.Griffon.Network.RARITY.NORMAL;
} else if (num == (int)(10)) {
 val = global::Solleren.Griffon.Network.RARITY.RARE;
} else if (num == (int)(13)) {
 val = global::Solleren.Griffon.Network.RARITY.RARE_PLUS;
} else if (num == (int)(16)) {
 val = global::Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS;
} else if (num == (int)(20)) {
 val = global::Solleren.Griffon.Network.RARITY.SUPER_RARE;
} else if (num == (int)(23)) {
 val = global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS;
} else if (num == (int)(26)) {
 val = global::Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS;
} else if (num == (int)(30)) {
 val = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE;
} else if (num == (int)(33)) {
 val = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS;
} else if (num == (int)(36)) {
 val = global::Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS;
} else if (num == (int)(40)) {
 val = global::Solleren.Griffon.Network.RARITY.GREAT_RARE;
} else if (num == (int)(43)) {
 val = global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS;
} else if (num == (int)(46)) {
 val = global::Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS;
} else if (num == (int)(50)) {
 val = global::Solleren.Griffon.Network.RARITY.LEGEND;
} else {
 // An unlisted wire number goes to ThrowEnumException with the RARITY type and the raw number.
 source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), num);
 // This assignment gives val a value on the exception path too, which C#'s definite-assignment
 // rule requires before val is read below.
 val = global::Solleren.Griffon.Network.RARITY.NORMAL;
}
                          // A repeated field 2 overwrites the rarity, so the last value read wins.
                          __RARITY = val;
                        obj.materialRarity = __RARITY;
                        continue;
                        }
                    case 3: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        // Field 3 appends to materialStackItem using the same unpacked-or-packed
                        // merge as the Prefix arrays.
                        global::System.Int32[] old = ((obj as GriffonData.EquipmentItem.Evolution).materialStackItem);
                        global::System.Collections.Generic.List<global::System.Int32> newList = new global::System.Collections.Generic.List<global::System.Int32>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            global::System.Int32 field = source.FieldNumber;
                            do {
                                num = ((global::System.Int32)source.ReadInt32());
                                newList.Add(num);
                            } while (source.TryReadFieldHeader(field));
                        } else {
                            global::ProtoBuf.SubItemToken stoken = ProtoReader.StartSubItem(source);
                            while (true) {
                                if (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                {
                                    num = ((global::System.Int32)source.ReadInt32());
                                    newList.Add(num);
                                } else break;
                            }
                            ProtoReader.EndSubItem(stoken, source);
                        }
                        global::System.Int32 oldLen = old == null ? 0 : old.Length;
                        global::System.Int32 newLen = newList.Count;
                        global::System.Int32[] result = new global::System.Int32[oldLen + newLen];
                        if (oldLen != 0) old.CopyTo(result, 0);
                        newList.CopyTo(result, oldLen);
                        old = result;
                        do { if (old != null) (obj as GriffonData.EquipmentItem.Evolution).materialStackItem = old; } while(false);
                        continue;
                        }
                    case 4: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        // Field 4 appends to materialStackItemCount the same way. Merging into an
                        // object that already holds both arrays extends each one separately.
                        global::System.Int32[] old = ((obj as GriffonData.EquipmentItem.Evolution).materialStackItemCount);
                        global::System.Collections.Generic.List<global::System.Int32> newList = new global::System.Collections.Generic.List<global::System.Int32>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            global::System.Int32 field = source.FieldNumber;
                            do {
                                num = ((global::System.Int32)source.ReadInt32());
                                newList.Add(num);
                            } while (source.TryReadFieldHeader(field));
                        } else {
                            global::ProtoBuf.SubItemToken stoken = ProtoReader.StartSubItem(source);
                            while (true) {
                                if (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                {
                                    num = ((global::System.Int32)source.ReadInt32());
                                    newList.Add(num);
                                } else break;
                            }
                            ProtoReader.EndSubItem(stoken, source);
                        }
                        global::System.Int32 oldLen = old == null ? 0 : old.Length;
                        global::System.Int32 newLen = newList.Count;
                        global::System.Int32[] result = new global::System.Int32[oldLen + newLen];
                        if (oldLen != 0) old.CopyTo(result, 0);
                        newList.CopyTo(result, oldLen);
                        old = result;
                        do { if (old != null) (obj as GriffonData.EquipmentItem.Evolution).materialStackItemCount = old; } while(false);
                        continue;
                        }
                    case 5: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.gold = num;
                        continue;
                        }
                    case 6: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        // ReadBoolean decodes the varint as a bool. Because Write only emits true,
                        // a false value only arrives from data written by some other writer.
                        bool __in6;
                        __in6 = ((bool)source.ReadBoolean());
                        obj.materialUnusable = __in6;
                        continue;
                        }
                    case 7: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        bool __in7;
                        __in7 = ((bool)source.ReadBoolean());
                        obj.selfEvolving = __in7;
                        continue;
                        }
                    case 8: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.masterSeriesCode = num;
                        continue;
                        }
                    // Unknown field numbers on Evolution are skipped after the object is created,
                    // the same as on the other types.
                    default: {
                        if (obj == null) {
                            obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
                        }
            
                        source.SkipField();
                        continue;
                        }
                }
            }
            // An Evolution message with no fields still returns a new instance, with
            // materialRarity at its class default.
            if (((object)obj) == null) {
                   obj = new GriffonData.EquipmentItem.Evolution();
            ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        /// <summary>
        /// Writes five scalar fields and two nested objects. EquipItem and StackItem go through
        /// WriteNetObject, and the key numbers 15 and 39 with their options must be the same ones
        /// the matching ReadNetObject calls pass.
        /// </summary>
        private static void Write(GriffonData.ExchangeContentsItemTableInfo obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(GriffonData.ExchangeContentsItemTableInfo)) ThrowUnexpectedSubtype(typeof(GriffonData.ExchangeContentsItemTableInfo), obj.GetType());
            if (obj.shopContentsCode != (int)(0)) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.shopContentsCode, writer);
            }
            if (obj.equipItemCode != (int)(0)) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.equipItemCode, writer);
            }
            // stackItemCode is nullable, so it is written whenever it holds a value, zero
            // included. For example, 0 is written as field 3 with value 0 and reads back as 0,
            // while null writes nothing and the target keeps its current value.
            if (obj.stackItemCode != null) {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                // GetValueOrDefault cannot fall back here because the null check above has already
                // passed, so the stored int is the value written.
                ProtoWriter.WriteInt32(((global::System.Nullable<global::System.Int32>)(obj.stackItemCode)).GetValueOrDefault(), writer);
            }
            if (obj.stackItemCount != (int)(0)) {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.stackItemCount, writer);
            }
            if (obj.gold != (int)(0)) {
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(obj.gold, writer);
            }
            // Nested objects are length-delimited, hence WireType.String. The AsReference option
            // has protobuf-net track object identity, so an instance met again in the same stream
            // is encoded as a reference to its first occurrence.
            if (obj.EquipItem != null) {
                ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
// UseConstructor lets Read build a new EquipmentItem with its constructor when the target member
// is null.
global::ProtoBuf.BclHelpers.WriteNetObject(obj.EquipItem, writer, 15, global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
            }
            // StackItem uses the same net-object scheme under key 39, so a StackItem shared with
            // other parts of the stream keeps its identity after Read.
            if (obj.StackItem != null) {
                ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.BclHelpers.WriteNetObject(obj.StackItem, writer, 39, global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
            }
        }
        /// <summary>
        /// Matches the Write above. Scalars overwrite, the nullable field is always set to a value
        /// when present, and nested objects are merged into the instances the target already holds.
        /// </summary>
        private static GriffonData.ExchangeContentsItemTableInfo Read(GriffonData.ExchangeContentsItemTableInfo obj, ProtoReader source) {
            int num;
            while ((num =source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.shopContentsCode = num;
                        continue;
                        }
                    case 2: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.equipItemCode = num;
                        continue;
                        }
                    case 3: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
                        // Any value read, zero included, becomes a Nullable holding that value, so
                        // stackItemCode only ends up null when field 3 is missing and the target
                        // already held null.
                        global::System.Nullable<global::System.Int32> __in3;
                        num = ((global::System.Int32)source.ReadInt32());
                        __in3 = new global::System.Nullable<global::System.Int32>(num);
                        obj.stackItemCode = __in3;
                        continue;
                        }
                    case 4: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.stackItemCount = num;
                        continue;
                        }
                    case 5: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
                        num = ((global::System.Int32)source.ReadInt32());
                        obj.gold = num;
                        continue;
                        }
                    case 6: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
                        GriffonData.EquipmentItem __in6;
                        // The current EquipItem is passed in so ReadNetObject can merge into it.
                        // With AsReference, the result may instead be an instance already read
                        // earlier in the stream.
                        __in6 = (GriffonData.EquipmentItem) ((global::ProtoBuf.BclHelpers.ReadNetObject(((GriffonData.EquipmentItem)(obj as GriffonData.ExchangeContentsItemTableInfo).EquipItem), source, 15, typeof(GriffonData.EquipmentItem), global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor)));
                        // The member is set only when ReadNetObject returns an object, so a null
                        // result leaves the current EquipItem in place.
                        do { if (__in6 != null) (obj as GriffonData.ExchangeContentsItemTableInfo).EquipItem = ((GriffonData.EquipmentItem)__in6); } while(false);
                        continue;
                        }
                    case 7: {
                        if (((object)obj) == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
                        GriffonData.StackItem __in7;
                        // StackItem is read the same way under key 39 and merged into the current
                        // instance when there is one.
                        __in7 = (GriffonData.StackItem) ((global::ProtoBuf.BclHelpers.ReadNetObject(((GriffonData.StackItem)(obj as GriffonData.ExchangeContentsItemTableInfo).StackItem), source, 39, typeof(GriffonData.StackItem), global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference | global::ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor)));
                        // A null result leaves the existing StackItem unchanged, as with
                        // EquipItem.
                        do { if (__in7 != null) (obj as GriffonData.ExchangeContentsItemTableInfo).StackItem = ((GriffonData.StackItem)__in7); } while(false);
                        continue;
                        }
                    default: {
                        if (obj == null) {
                            obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
                        }
            
                        source.SkipField();
                        continue;
                        }
                }
            }
            // An empty ExchangeContentsItemTableInfo message yields a new instance whose nested
            // objects are whatever its constructor sets.
            if (((object)obj) == null) {
                   obj = new GriffonData.ExchangeContentsItemTableInfo();
            ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
}

#pragma warning restore 1591
