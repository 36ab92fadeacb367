public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges one protobuf-encoded EquipmentItem into object_creating and returns it. When
    /// object_creating is null, a new item is built the first time any field header is read, or at
    /// the end if the message has no fields. When it is non-null, only fields present in the stream
    /// are overwritten, so members missing from the stream keep their earlier values and the same
    /// instance comes back. Field numbers 1 to 28 each map to one member, and every other number is
    /// skipped. An enum value with no matching case raises an exception through ThrowEnumException,
    /// which ends the read.
    /// </summary>
    private static GriffonData.EquipmentItem Read(GriffonData.EquipmentItem object_creating, ProtoBuf.ProtoReader source)
    {
        // These eight locals hold the most recently decoded value for each enum-typed field. They
        // live across loop iterations, but each switch below either assigns its local or throws. A
        // value left over from an earlier field is therefore never stored by a later one.
        Solleren.Griffon.Network.EQUIPPED_POSITION equip_position_type = default(Solleren.Griffon.Network.EQUIPPED_POSITION);
        Solleren.Griffon.Network.EQUIPPED_CATEGORY equip_category_type = default(Solleren.Griffon.Network.EQUIPPED_CATEGORY);
        Solleren.Griffon.Network.JOB optimalJob_type = default(Solleren.Griffon.Network.JOB);
        Solleren.Griffon.Network.CHARACTERISTIC characteristic_type = default(Solleren.Griffon.Network.CHARACTERISTIC);
        Solleren.Griffon.Network.RARITY rarity_type = default(Solleren.Griffon.Network.RARITY);
        Solleren.Griffon.Network.ATTRIBUTE attribute_type = default(Solleren.Griffon.Network.ATTRIBUTE);
        Solleren.Griffon.Network.DISP_PARAM_TYPE disp_type_type = default(Solleren.Griffon.Network.DISP_PARAM_TYPE);
        GriffonData.EquipSocketIconType socketIconType_type = default(GriffonData.EquipSocketIconType);
        // Holds the number of the field whose header was just read. The if/else chain below
        // dispatches on it.
        int field;
        
        // ReadFieldHeader gives the next field number, or 0 at the end of the stream or of the
        // enclosing sub-message, which ends the loop. Fields may arrive in any order and may
        // repeat. For scalar members a repeat simply overwrites, so the last occurrence wins:
        // field 1 sent with 5 and then with 9 leaves item_id at 9.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // Creating the item lazily lets a caller pass null and still get an instance back.
                // NoteObject registers the new item with the reader right after construction.
                // Every branch repeats this block, so whichever field comes first does the
                // creation.
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // ReadInt32 decodes the value according to the field's wire type. There is no
                // range check, so zero and negative numbers are stored unchanged.
                object_creating.item_id = source.ReadInt32();
            }
            else if (field == 2)
            {
                // Same lazy creation as in field 1. It is needed here because field 2 may be the
                // first field in the stream.
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                string string_read = source.ReadString();
                
                // A null result leaves the current name in place instead of clearing it. Only a
                // non-null string replaces it.
                if (string_read != null)
                {
                    object_creating.name = string_read;
                }
            }
            else if (field == 3)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // Like item_id, model_id is a plain integer copy. A later field-3 entry in the
                // same stream replaces it.
                object_creating.model_id = source.ReadInt32();
            }
            else if (field == 4)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // icon_id is a plain integer. It is separate from the Icon object that field 26
                // reads.
                object_creating.icon_id = source.ReadInt32();
            }
            else if (field == 5)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // is_visible takes the boolean the reader decodes. If field 5 is absent, the
                // member keeps whatever value it already had.
                object_creating.is_visible = source.ReadBoolean();
            }
            else if (field == 6)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The wire carries only the enum's integer. The switch below turns it into an
                // EQUIPPED_POSITION member one case at a time and does not cast.
                int enum_value = source.ReadInt32();
                
                // Wire values are not in declaration order and have gaps. For example, 100 maps to
                // NONE and 31 to SUPPORT_9, while 0 and 36 are rejected. A new
                // position needs its own case here, or it will throw.
                switch (enum_value)
                {
                    // Any integer not listed in the cases below lands here. ThrowEnumException
                    // reports the enum type and the offending value and raises an exception, so
                    // the item is not completed.
                    default:
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.EQUIPPED_POSITION), enum_value);
                        break;
                    
                    // Together these cases accept exactly 1 through 35, plus 100. For example, 3
                    // gives HEAD, while 14, 15 and 16 give HEAD_1, HEAD_2 and HEAD_3.
                    case (int)4:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY; break;
                    
                    case (int)5:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG; break;
                    
                    case (int)31:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_9; break;
                    
                    case (int)1:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT; break;
                    
                    case (int)35:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.END; break;
                    
                    case (int)100:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.NONE; break;
                    
                    case (int)14:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_1; break;
                    
                    case (int)20:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_1; break;
                    
                    case (int)19:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_3; break;
                    
                    case (int)7:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.ACCESSORY_2; break;
                    
                    case (int)10:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_3; break;
                    
                    case (int)6:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.ACCESSORY_1; break;
                    
                    case (int)24:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_2; break;
                    
                    case (int)21:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_2; break;
                    
                    case (int)33:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_11; break;
                    
                    case (int)25:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_3; break;
                    
                    case (int)26:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_4; break;
                    
                    case (int)22:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.LEG_3; break;
                    
                    case (int)23:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_1; break;
                    
                    case (int)2:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT; break;
                    
                    case (int)11:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_1; break;
                    
                    case (int)12:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_2; break;
                    
                    case (int)32:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_10; break;
                    
                    case (int)27:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_5; break;
                    
                    case (int)17:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_1; break;
                    
                    case (int)18:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.BODY_2; break;
                    
                    case (int)8:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_1; break;
                    
                    case (int)9:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_LEFT_2; break;
                    
                    case (int)13:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.WEAPON_RIGHT_3; break;
                    
                    case (int)34:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_12; break;
                    
                    case (int)3:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD; break;
                    
                    case (int)28:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_6; break;
                    
                    case (int)29:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_7; break;
                    
                    case (int)30:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.SUPPORT_8; break;
                    
                    case (int)15:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_2; break;
                    
                    case (int)16:
                        equip_position_type = Solleren.Griffon.Network.EQUIPPED_POSITION.HEAD_3; break;
                }
                
                // Wrapping the decoded value in a Nullable means equip_position holds a value
                // whenever field 6 was present. If field 6 never arrives, the member is left as it
                // was, so a reader of the item can tell an absent position apart from any decoded
                // one.
                System.Nullable<Solleren.Griffon.Network.EQUIPPED_POSITION> nullable1 = new System.Nullable<Solleren.Griffon.Network.EQUIPPED_POSITION>(equip_position_type);
                object_creating.equip_position = nullable1;
            }
            else if (field == 7)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // Decoded the same way as field 6, but against the EQUIPPED_CATEGORY table.
                int enum_value = source.ReadInt32();
                
                // The cases cover exactly 1 through 19, so 0 or 20 goes to the default and throws.
                // For example, 11 gives WEAPON_DAGGER_R and 12 gives WEAPON_DAGGER_L, while 13, 14
                // and 15 give the GUARD_HEAD, GUARD_BODY and GUARD_LEG categories.
                switch (enum_value)
                {
                    default:
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.EQUIPPED_CATEGORY), enum_value);
                        break;
                    
                    case (int)16:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.ORB; break;
                    
                    case (int)19:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_HATCHET_L; break;
                    
                    case (int)18:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_HATCHET_R; break;
                    
                    case (int)5:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_CANE; break;
                    
                    case (int)17:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.ACCESSARY; break;
                    
                    case (int)7:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_BOOK; break;
                    
                    case (int)12:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_DAGGER_L; break;
                    
                    case (int)13:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_HEAD; break;
                    
                    case (int)14:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_BODY; break;
                    
                    case (int)9:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_KNUCKLE_R; break;
                    
                    case (int)2:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_STONE; break;
                    
                    case (int)15:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.GUARD_LEG; break;
                    
                    case (int)3:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_SWORD; break;
                    
                    case (int)1:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_BLADE; break;
                    
                    case (int)10:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_KNUCKLE_L; break;
                    
                    case (int)4:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_SHIELD; break;
                    
                    case (int)11:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_DAGGER_R; break;
                    
                    case (int)8:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_AMBER; break;
                    
                    case (int)6:
                        equip_category_type = Solleren.Griffon.Network.EQUIPPED_CATEGORY.WEAPON_JEWEL; break;
                }
                
                // Stored as a Nullable, like equip_position, so only a field-7 entry in the stream
                // sets it.
                System.Nullable<Solleren.Griffon.Network.EQUIPPED_CATEGORY> nullable2 = new System.Nullable<Solleren.Griffon.Network.EQUIPPED_CATEGORY>(equip_category_type);
                object_creating.equip_category = nullable2;
            }
            else if (field == 8)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // A single JOB value for optimalJob. Field 9 carries a whole list of the same
                // enum.
                int enum_value = source.ReadInt32();
                
                // JOB values come in three blocks of four: 100 to 103, 200 to 203 and 300 to 303.
                // A value such as 0, 104 or 250 throws. For example, 301 gives WARLOCK and 200
                // gives FIGHTER.
                switch (enum_value)
                {
                    default:
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.JOB), enum_value);
                        break;
                    
                    case (int)303:
                        optimalJob_type = Solleren.Griffon.Network.JOB.ALCHEMIST; break;
                    
                    case (int)202:
                        optimalJob_type = Solleren.Griffon.Network.JOB.ASSASSIN; break;
                    
                    case (int)203:
                        optimalJob_type = Solleren.Griffon.Network.JOB.NINJA; break;
                    
                    case (int)301:
                        optimalJob_type = Solleren.Griffon.Network.JOB.WARLOCK; break;
                    
                    case (int)302:
                        optimalJob_type = Solleren.Griffon.Network.JOB.WIZARD; break;
                    
                    case (int)103:
                        optimalJob_type = Solleren.Griffon.Network.JOB.BERSERKER; break;
                    
                    case (int)100:
                        optimalJob_type = Solleren.Griffon.Network.JOB.WARRIOR; break;
                    
                    case (int)102:
                        optimalJob_type = Solleren.Griffon.Network.JOB.PALADIN; break;
                    
                    case (int)201:
                        optimalJob_type = Solleren.Griffon.Network.JOB.MONK; break;
                    
                    case (int)101:
                        optimalJob_type = Solleren.Griffon.Network.JOB.SWORDMASTER; break;
                    
                    case (int)300:
                        optimalJob_type = Solleren.Griffon.Network.JOB.MAGICIAN; break;
                    
                    case (int)200:
                        optimalJob_type = Solleren.Griffon.Network.JOB.FIGHTER; break;
                }
                
                // optimalJob is assigned here, before the local optimalJob_type can be reused by
                // field 9. Later list decoding therefore does not change the stored optimalJob.
                System.Nullable<Solleren.Griffon.Network.JOB> nullable3 = new System.Nullable<Solleren.Griffon.Network.JOB>(optimalJob_type);
                object_creating.optimalJob = nullable3;
            }
            else if (field == 9)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                System.Collections.Generic.List<Solleren.Griffon.Network.JOB> list;
                // oldList remembers the reference the item already held. The comparison after
                // decoding can then tell whether a new list had to be created.
                System.Collections.Generic.List<Solleren.Griffon.Network.JOB> oldList = list = object_creating.equipJobs;
                
                // A new list is made only when the item has none. Otherwise decoded jobs are
                // appended to the existing list, and entries already in it are kept.
                if ((object)list == null)
                {
                    list = new System.Collections.Generic.List<Solleren.Griffon.Network.JOB>();
                }
                
                // A repeated field can arrive in two encodings. When the wire type is not String,
                // each job is its own field-9 entry with its own header. When it is String, the
                // jobs are packed into one length-delimited block.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    // The current field number is captured so that TryReadFieldHeader can keep
                    // consuming headers only while they repeat field 9.
                    int fieldNumber = source.FieldNumber;
                    
                    // A do/while is used because the outer loop has already consumed the header of
                    // the first element. At least one value must be read before checking for
                    // another header.
                    do
                    {
                        int enum_value = source.ReadInt32();
                        
                        // This is the same JOB table as in field 8 and in the packed branch. A JOB
                        // value added to one of the three switches has to be added to the others,
                        // or it is accepted in one encoding and rejected in another.
                        switch (enum_value)
                        {
                            default:
                                source.ThrowEnumException(typeof(Solleren.Griffon.Network.JOB), enum_value);
                                break;
                            
                            case (int)303:
                                optimalJob_type = Solleren.Griffon.Network.JOB.ALCHEMIST; break;
                            
                            case (int)202:
                                optimalJob_type = Solleren.Griffon.Network.JOB.ASSASSIN; break;
                            
                            case (int)203:
                                optimalJob_type = Solleren.Griffon.Network.JOB.NINJA; break;
                            
                            case (int)301:
                                optimalJob_type = Solleren.Griffon.Network.JOB.WARLOCK; break;
                            
                            case (int)302:
                                optimalJob_type = Solleren.Griffon.Network.JOB.WIZARD; break;
                            
                            case (int)103:
                                optimalJob_type = Solleren.Griffon.Network.JOB.BERSERKER; break;
                            
                            case (int)100:
                                optimalJob_type = Solleren.Griffon.Network.JOB.WARRIOR; break;
                            
                            case (int)102:
                                optimalJob_type = Solleren.Griffon.Network.JOB.PALADIN; break;
                            
                            case (int)201:
                                optimalJob_type = Solleren.Griffon.Network.JOB.MONK; break;
                            
                            case (int)101:
                                optimalJob_type = Solleren.Griffon.Network.JOB.SWORDMASTER; break;
                            
                            case (int)300:
                                optimalJob_type = Solleren.Griffon.Network.JOB.MAGICIAN; break;
                            
                            case (int)200:
                                optimalJob_type = Solleren.Griffon.Network.JOB.FIGHTER; break;
                        }
                        
                        // Each decoded job is appended in wire order. TryReadFieldHeader then
                        // consumes the next header only if it is field 9 again. Any other header
                        // is left for the outer while loop to read.
                        list.Add(optimalJob_type);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // StartSubItem reads the block's length prefix and limits the reader to that
                    // many bytes. The returned token must later be handed to EndSubItem.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    
                    // HasSubValue stays true while bytes remain inside the packed block. Each
                    // element is then read as a varint, so an empty block adds nothing to the
                    // list.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    {
                        int enum_value = source.ReadInt32();
                        
                        switch (enum_value)
                        {
                            default:
                                source.ThrowEnumException(typeof(Solleren.Griffon.Network.JOB), enum_value);
                                break;
                            
                            case (int)303:
                                optimalJob_type = Solleren.Griffon.Network.JOB.ALCHEMIST; break;
                            
                            case (int)202:
                                optimalJob_type = Solleren.Griffon.Network.JOB.ASSASSIN; break;
                            
                            case (int)203:
                                optimalJob_type = Solleren.Griffon.Network.JOB.NINJA; break;
                            
                            case (int)301:
                                optimalJob_type = Solleren.Griffon.Network.JOB.WARLOCK; break;
                            
                            case (int)302:
                                optimalJob_type = Solleren.Griffon.Network.JOB.WIZARD; break;
                            
                            case (int)103:
                                optimalJob_type = Solleren.Griffon.Network.JOB.BERSERKER; break;
                            
                            case (int)100:
                                optimalJob_type = Solleren.Griffon.Network.JOB.WARRIOR; break;
                            
                            case (int)102:
                                optimalJob_type = Solleren.Griffon.Network.JOB.PALADIN; break;
                            
                            case (int)201:
                                optimalJob_type = Solleren.Griffon.Network.JOB.MONK; break;
                            
                            case (int)101:
                                optimalJob_type = Solleren.Griffon.Network.JOB.SWORDMASTER; break;
                            
                            case (int)300:
                                optimalJob_type = Solleren.Griffon.Network.JOB.MAGICIAN; break;
                            
                            case (int)200:
                                optimalJob_type = Solleren.Griffon.Network.JOB.FIGHTER; break;
                        }
                        
                        // For example, an item whose list already holds WARRIOR, reading a packed
                        // block of 300 and 101, ends with WARRIOR, MAGICIAN and SWORDMASTER in
                        // that order.
                        list.Add(optimalJob_type);
                    }
                    
                    // EndSubItem closes the block opened by StartSubItem and restores the outer
                    // message's limits. Without it, the outer loop would not resume reading after
                    // the packed jobs.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                
                // The list is assigned back only when it was created here. An existing list was
                // filled in place and is already the one the item refers to.
                if ((object)oldList != (object)list)
                {
                    object_creating.equipJobs = list;
                }
            }
            else if (field == 10)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The CHARACTERISTIC value is decoded through its own single-case switch.
                int enum_value = source.ReadInt32();
                
                // Only 0, which gives NONE, is accepted. Any other characteristic number throws,
                // so this field cannot carry a different value without a new case.
                switch (enum_value)
                {
                    default:
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.CHARACTERISTIC), enum_value);
                        break;
                    
                    case (int)0:
                        characteristic_type = Solleren.Griffon.Network.CHARACTERISTIC.NONE; break;
                }
                
                // Stored as a Nullable, so an item read without field 10 keeps its previous
                // characteristic.
                System.Nullable<Solleren.Griffon.Network.CHARACTERISTIC> nullable4 = new System.Nullable<Solleren.Griffon.Network.CHARACTERISTIC>(characteristic_type);
                object_creating.characteristic = nullable4;
            }
            else if (field == 11)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // sale_price is taken as a raw integer, with no check on its sign.
                object_creating.sale_price = source.ReadInt32();
            }
            else if (field == 12)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The RARITY value is decoded from the wire integer before the switch below.
                int enum_value = source.ReadInt32();
                
                // Each rarity wire number is the value of the RARITY member it maps to. For example, 0
                // maps to NORMAL and 50 to LEGEND, so the wire number orders rarity like the enum
                // does.
                switch (enum_value)
                {
                    // The accepted values are 0, 10, 13, 16, 20, 23, 26, 30, 33, 36, 40, 43, 46
                    // and 50. Anything else, such as 11 or 60, reaches this default and throws.
                    default:
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.RARITY), enum_value);
                        break;
                    
                    case (int)33:
                        rarity_type = Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS; break;
                    
                    case (int)30:
                        rarity_type = Solleren.Griffon.Network.RARITY.ULTRA_RARE; break;
                    
                    case (int)36:
                        rarity_type = Solleren.Griffon.Network.RARITY.ULTRA_RARE_PLUS_PLUS; break;
                    
                    case (int)20:
                        rarity_type = Solleren.Griffon.Network.RARITY.SUPER_RARE; break;
                    
                    case (int)10:
                        rarity_type = Solleren.Griffon.Network.RARITY.RARE; break;
                    
                    case (int)50:
                        rarity_type = Solleren.Griffon.Network.RARITY.LEGEND; break;
                    
                    case (int)0:
                        rarity_type = Solleren.Griffon.Network.RARITY.NORMAL; break;
                    
                    case (int)46:
                        rarity_type = Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS_PLUS; break;
                    
                    case (int)16:
                        rarity_type = Solleren.Griffon.Network.RARITY.RARE_PLUS_PLUS; break;
                    
                    case (int)13:
                        rarity_type = Solleren.Griffon.Network.RARITY.RARE_PLUS; break;
                    
                    case (int)40:
                        rarity_type = Solleren.Griffon.Network.RARITY.GREAT_RARE; break;
                    
                    case (int)43:
                        rarity_type = Solleren.Griffon.Network.RARITY.GREAT_RARE_PLUS; break;
                    
                    case (int)26:
                        rarity_type = Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS_PLUS; break;
                    
                    case (int)23:
                        rarity_type = Solleren.Griffon.Network.RARITY.SUPER_RARE_PLUS; break;
                }
                
                // rarity is assigned the decoded value directly, without the Nullable wrapper used
                // for the other enum-typed fields.
                object_creating.rarity = rarity_type;
            }
            else if (field == 13)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // rarityPlus is read as an independent integer. Nothing here checks it against the
                // decoded rarity.
                object_creating.rarityPlus = source.ReadInt32();
            }
            else if (field == 14)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // cost is another unchecked integer. A repeated field 14 keeps the last value.
                object_creating.cost = source.ReadInt32();
            }
            else if (field == 15)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The ATTRIBUTE value is decoded from the wire integer before the switch below.
                int enum_value = source.ReadInt32();
                
                // The cases accept 0 through 7 in declaration order, from NORMAL to ATTRIBUTE_MAX.
                // ATTRIBUTE_MAX at 7 is itself accepted as a value, and 8 or more throws.
                switch (enum_value)
                {
                    default:
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.ATTRIBUTE), enum_value);
                        break;
                    
                    case (int)0:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.NORMAL; break;
                    
                    case (int)1:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.EARTH; break;
                    
                    case (int)2:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.WATER; break;
                    
                    case (int)3:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.FIRE; break;
                    
                    case (int)4:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.WIND; break;
                    
                    case (int)5:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.LIGHT; break;
                    
                    case (int)6:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.DARK; break;
                    
                    case (int)7:
                        attribute_type = Solleren.Griffon.Network.ATTRIBUTE.ATTRIBUTE_MAX; break;
                }
                
                // Stored as a Nullable, like the other optional enum fields.
                System.Nullable<Solleren.Griffon.Network.ATTRIBUTE> nullable6 = new System.Nullable<Solleren.Griffon.Network.ATTRIBUTE>(attribute_type);
                object_creating.attribute = nullable6;
            }
            else if (field == 16)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The current base_param is passed in so the nested read merges into it. When it
                // is null, that read creates a new ArmorParam.
                GriffonData.ArmorParam value_current = object_creating.base_param;
                // StartSubItem bounds the reader to the nested message's length. The nested Read's
                // loop therefore stops at the end of the sub-message instead of consuming the
                // item's remaining fields.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // The ArmorParam overload of Read runs its own field loop inside the bounds set by
                // StartSubItem.
                GriffonData.ArmorParam value_read = Read(value_current, source);
                // EndSubItem must be called with the token from StartSubItem once the nested read
                // returns. It moves the reader back to the item's level.
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                
                // Only a non-null result replaces base_param.
                if ((object)value_read != null)
                {
                    object_creating.base_param = value_read;
                }
            }
            else if (field == 17)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // buildup_param uses the same ArmorParam reader as field 16 but is a separate
                // member. Both can be present and neither affects the other.
                GriffonData.ArmorParam value_current = object_creating.buildup_param;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                GriffonData.ArmorParam value_read = Read(value_current, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                
                if ((object)value_read != null)
                {
                    object_creating.buildup_param = value_read;
                }
            }
            else if (field == 18)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The existing enhance object is handed to the Enhancement overload of Read, so
                // repeated field-18 entries merge into one object.
                GriffonData.EquipmentItem.Enhancement value_current = object_creating.enhance;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                GriffonData.EquipmentItem.Enhancement value_read = Read(value_current, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                
                // A null result leaves enhance unchanged.
                if ((object)value_read != null)
                {
                    object_creating.enhance = value_read;
                }
            }
            else if (field == 19)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // Prefix follows the same nested pattern: open the sub-message, merge into the
                // current prefix, close it, and keep the old value if the result is null.
                GriffonData.EquipmentItem.Prefix value_current = object_creating.prefix;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                GriffonData.EquipmentItem.Prefix value_read = Read(value_current, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                
                if ((object)value_read != null)
                {
                    object_creating.prefix = value_read;
                }
            }
            else if (field == 20)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // sellable and sendable below are independent booleans, each overwritten only by
                // its own field.
                object_creating.sellable = source.ReadBoolean();
            }
            else if (field == 21)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                object_creating.sendable = source.ReadBoolean();
            }
            else if (field == 22)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // Evolution is merged the same way as Enhancement and Prefix, with StartSubItem
                // and EndSubItem around the nested read.
                GriffonData.EquipmentItem.Evolution value_current = object_creating.evolution;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                GriffonData.EquipmentItem.Evolution value_read = Read(value_current, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                
                if ((object)value_read != null)
                {
                    object_creating.evolution = value_read;
                }
            }
            else if (field == 23)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The DISP_PARAM_TYPE value is decoded from the wire integer before the switch
                // below.
                int enum_value = source.ReadInt32();
                
                // Only 0, 1 and 2 are accepted, giving UNKNOWN, WEAPON and GUARD. The value 3 or
                // any negative number throws.
                switch (enum_value)
                {
                    default:
                        source.ThrowEnumException(typeof(Solleren.Griffon.Network.DISP_PARAM_TYPE), enum_value);
                        break;
                    
                    case (int)0:
                        disp_type_type = Solleren.Griffon.Network.DISP_PARAM_TYPE.UNKNOWN; break;
                    
                    case (int)1:
                        disp_type_type = Solleren.Griffon.Network.DISP_PARAM_TYPE.WEAPON; break;
                    
                    case (int)2:
                        disp_type_type = Solleren.Griffon.Network.DISP_PARAM_TYPE.GUARD; break;
                }
                
                System.Nullable<Solleren.Griffon.Network.DISP_PARAM_TYPE> nullable7 = new System.Nullable<Solleren.Griffon.Network.DISP_PARAM_TYPE>(disp_type_type);
                // Stored as a Nullable, so disp_type is set only when field 23 was sent.
                object_creating.disp_type = nullable7;
            }
            else if (field == 24)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // Unlike the other enum-typed fields, there is no switch here. Any integer is cast
                // straight to PrefixEnableFlag and stored, including numbers with no named member,
                // and no value throws.
                object_creating.prefix_position = (GriffonData.PrefixEnableFlag)source.ReadInt32();
            }
            else if (field == 25)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // The EquipSocketIconType value is decoded from the wire integer before the switch
                // below.
                int enum_value = source.ReadInt32();
                
                // The cases accept 0 through 11 in declaration order, from None to Accessory. For
                // example, 9 gives LeftHand, 10 gives RightHand, and 12 throws.
                switch (enum_value)
                {
                    default:
                        source.ThrowEnumException(typeof(GriffonData.EquipSocketIconType), enum_value);
                        break;
                    
                    case (int)0:
                        socketIconType_type = GriffonData.EquipSocketIconType.None; break;
                    
                    case (int)1:
                        socketIconType_type = GriffonData.EquipSocketIconType.Head; break;
                    
                    case (int)2:
                        socketIconType_type = GriffonData.EquipSocketIconType.Necklace; break;
                    
                    case (int)3:
                        socketIconType_type = GriffonData.EquipSocketIconType.Body; break;
                    
                    case (int)4:
                        socketIconType_type = GriffonData.EquipSocketIconType.Inner; break;
                    
                    case (int)5:
                        socketIconType_type = GriffonData.EquipSocketIconType.Gloves; break;
                    
                    case (int)6:
                        socketIconType_type = GriffonData.EquipSocketIconType.Bottom; break;
                    
                    case (int)7:
                        socketIconType_type = GriffonData.EquipSocketIconType.Belt; break;
                    
                    case (int)8:
                        socketIconType_type = GriffonData.EquipSocketIconType.Shoes; break;
                    
                    case (int)9:
                        socketIconType_type = GriffonData.EquipSocketIconType.LeftHand; break;
                    
                    case (int)10:
                        socketIconType_type = GriffonData.EquipSocketIconType.RightHand; break;
                    
                    case (int)11:
                        socketIconType_type = GriffonData.EquipSocketIconType.Accessory; break;
                }
                
                System.Nullable<GriffonData.EquipSocketIconType> nullable8 = new System.Nullable<GriffonData.EquipSocketIconType>(socketIconType_type);
                // Stored as a Nullable, like the other enum-typed fields.
                object_creating.socketIconType = nullable8;
            }
            else if (field == 26)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // ReadNetObject reads Icon with the AsReference option, so the stream can point
                // back at an icon object already read earlier in the same stream, and two items
                // may then share one ItemIconData instance. With UseConstructor, a new icon is
                // built through its constructor. The current Icon is passed in as the starting
                // value.
                GriffonData.ItemIconData obj = (GriffonData.ItemIconData)ProtoBuf.BclHelpers.ReadNetObject((object)object_creating.Icon, source, 28, typeof(GriffonData.ItemIconData), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                
                // A null result keeps the existing Icon rather than clearing it.
                if ((object)obj != null)
                {
                    object_creating.Icon = obj;
                }
            }
            else if (field == 27)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // LinkEffectID is a plain integer, read like the other id fields.
                object_creating.LinkEffectID = source.ReadInt32();
            }
            else if (field == 28)
            {
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                string string_read2 = source.ReadString();
                
                // As with name, a null string leaves the current LinkEffectSocketName in place.
                if (string_read2 != null)
                {
                    object_creating.LinkEffectSocketName = string_read2;
                }
            }
            else
            {
                // An unknown field still causes the item to be created. A message made only of
                // unrecognised fields therefore yields an instance, not null.
                if ((object)object_creating == null)
                {
                    ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
                }
                
                // SkipField discards the payload according to its wire type. This keeps the reader
                // aligned on the next header, so data carrying extra field numbers can still be
                // read.
                source.SkipField();
            }
        }
        
        // Reached when the stream held no fields at all and the caller passed null. Creating the
        // item here guarantees a non-null result.
        if ((object)object_creating == null)
        {
            ProtoBuf.ProtoReader.NoteObject((object)(object_creating = new GriffonData.EquipmentItem()), source);
        }
        
        // Returns the same instance the caller passed in when it was non-null, or else the item
        // created during the read.
        return object_creating;
    }
}
