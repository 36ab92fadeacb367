/*
 * Converts GriffonData.JobData to and from protobuf-net's wire format. Write emits each member
 * that differs from its default under fixed field numbers 1–18, turning the enum members into
 * explicit integers. Read loops over incoming field headers and maps each one back onto a JobData,
 * creating the object only when it first needs one. Both methods share the field numbers and the
 * enum-to-integer tables, so a change on one side must be made on the other. Because Write leaves
 * out default values, a missing field in Read means the value stays as it already was.
 */
using pb = global::ProtoBuf;
using System;
using System.Collections.Generic;
using ProtoBuf;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// Writes only the fields of JobData itself and no length prefix or wrapper, so the
        /// caller's ProtoWriter must already be placed where the message body goes.
        /// </summary>
        static void Write(GriffonData.JobData obj, ProtoWriter ctx)
        {
			var writer = ctx;
			var actual = obj.GetType();
			// The exact-type check runs before any header is written, so a rejected subtype leaves
			// nothing partly written.
			if (actual != typeof(GriffonData.JobData)) ThrowUnexpectedSubtype(typeof(GriffonData.JobData), actual);
			if (obj.Code != global::Solleren.Griffon.Network.JOB.NONE)
			{
				// The header is written before the switch, so an unmapped JOB value throws after
				// field 1's header has already gone to the writer.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				// Job codes map to fixed wire numbers grouped by hundreds, e.g. MONK is
				// written as 201. These numbers must match the case list in Read exactly.
				switch (obj.Code)
				{
					case global::Solleren.Griffon.Network.JOB.WARRIOR:
						ProtoWriter.WriteInt32(100, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.SWORDMASTER:
						ProtoWriter.WriteInt32(101, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.PALADIN:
						ProtoWriter.WriteInt32(102, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.BERSERKER:
						ProtoWriter.WriteInt32(103, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.FIGHTER:
						ProtoWriter.WriteInt32(200, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.MONK:
						ProtoWriter.WriteInt32(201, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.ASSASSIN:
						ProtoWriter.WriteInt32(202, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.NINJA:
						ProtoWriter.WriteInt32(203, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.MAGICIAN:
						ProtoWriter.WriteInt32(300, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.WARLOCK:
						ProtoWriter.WriteInt32(301, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.WIZARD:
						ProtoWriter.WriteInt32(302, writer);
						break;
					case global::Solleren.Griffon.Network.JOB.ALCHEMIST:
						ProtoWriter.WriteInt32(303, writer);
						break;
					default:
						ProtoWriter.ThrowEnumException(writer, obj.Code);
						break;
				}
			}
			// Only null is skipped here, so an empty Name is still written as field 2 with zero
			// length.
			if(obj.Name != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(obj.Name, writer);
			}
			// A MaxLevel of 0 writes nothing, and Read then keeps whatever MaxLevel the target
			// object held.
			if (obj.MaxLevel != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(obj.MaxLevel, writer);
			}
			// Category uses its own small table, 1 to 3; JOB_CATEGORY_NONE is the skip value and
			// has no wire number.
			if (obj.Category != global::Solleren.Griffon.Network.JOB_CATEGORY.JOB_CATEGORY_NONE)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				switch (obj.Category)
				{
					case global::Solleren.Griffon.Network.JOB_CATEGORY.WARRIOR_CATEGORY:
						ProtoWriter.WriteInt32(1, writer);
						break;
					case global::Solleren.Griffon.Network.JOB_CATEGORY.FIGHTER_CATEGORY:
						ProtoWriter.WriteInt32(2, writer);
						break;
					case global::Solleren.Griffon.Network.JOB_CATEGORY.MAGICIAN_CATEGORY:
						ProtoWriter.WriteInt32(3, writer);
						break;
					default:
						ProtoWriter.ThrowEnumException(writer, obj.Category);
						break;
				}
			}
			// Only true is written, because false is the bool default.
			if (obj.IsPrimary != default(bool))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(obj.IsPrimary, writer);
			}
			// BASE is written as 0, so if it is also the enum's default it
			// never passes this guard and is never emitted; a reader that sees no field 6 keeps
			// whatever the object already held.
			if (obj.WeaponMotionType != default(WEAPON_MOTION_TYPE))
			{
				// As with field 1, the header is written before the switch, so an unlisted motion
				// type throws after the header.
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				switch (obj.WeaponMotionType)
				{
					case WEAPON_MOTION_TYPE.BASE:
						ProtoWriter.WriteInt32(0, writer);
						break;
					case WEAPON_MOTION_TYPE.DH_BLADE:
						ProtoWriter.WriteInt32(10, writer);
						break;
					case WEAPON_MOTION_TYPE.SH_SWORD:
						ProtoWriter.WriteInt32(11, writer);
						break;
					case WEAPON_MOTION_TYPE.TS_HATCHET:
						ProtoWriter.WriteInt32(12, writer);
						break;
					case WEAPON_MOTION_TYPE.CANE:
						ProtoWriter.WriteInt32(20, writer);
						break;
					case WEAPON_MOTION_TYPE.BOOK:
						ProtoWriter.WriteInt32(21, writer);
						break;
					case WEAPON_MOTION_TYPE.KNUCKLE:
						ProtoWriter.WriteInt32(30, writer);
						break;
					case WEAPON_MOTION_TYPE.DAGGER:
						ProtoWriter.WriteInt32(31, writer);
						break;
					default:
						ProtoWriter.ThrowEnumException(writer, obj.WeaponMotionType);
						break;
				}
			}
			// Floats are compared with !=, so both 0.0f and -0.0f are skipped, while NaN is not
			// equal to 0 and is written.
			if (obj.MoveSpeed != default(float))
			{
				// Fixed32 goes with WriteSingle's four-byte encoding, and Read takes field 7 back
				// with ReadSingle.
				ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(obj.MoveSpeed, writer);
			}
			// Fields 8 to 12 carry the current equipment ids as plain varint Int32 values, and 0
			// means nothing is written.
			if (obj.EquipWeaponRight != default(int))
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.EquipWeaponRight, writer);
			}
			if (obj.EquipWeaponLeft != default(int))
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.EquipWeaponLeft, writer);
			}
			if (obj.EquipHead != default(int))
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.EquipHead, writer);
			}
			if (obj.EquipBody != default(int))
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.EquipBody, writer);
			}
			if (obj.EquipLeg != default(int))
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.EquipLeg, writer);
			}
			// The list is written unpacked, with one field-13 header per element. For example, [5,
			// 7] becomes header 13, 5, header 13, 7. A null list and an empty list both write
			// nothing, so Read cannot tell them apart.
			if (obj.NormalSkillSlot != null)
			{
				var list = obj.NormalSkillSlot;
				foreach(var subItem in list)
				{
					ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
					ProtoWriter.WriteUInt32(subItem, writer);
				}
			}
			// Fields 14 to 18 follow the same pattern as 8 to 12 for the default equipment ids.
			if (obj.DefaultEquipWeaponRight != default(int))
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.DefaultEquipWeaponRight, writer);
			}
			if (obj.DefaultEquipWeaponLeft != default(int))
			{
				ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.DefaultEquipWeaponLeft, writer);
			}
			if (obj.DefaultEquipHead != default(int))
			{
				ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.DefaultEquipHead, writer);
			}
			if (obj.DefaultEquipBody != default(int))
			{
				ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.DefaultEquipBody, writer);
			}
			if (obj.DefaultEquipLeg != default(int))
			{
				ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
				ProtoWriter.WriteInt32(obj.DefaultEquipLeg, writer);
			}
        }

        /// <summary>
        /// The loop ends when ReadFieldHeader returns 0 at the end of the message. obj may come in
        /// as null. Every case creates it with NoteObject before assigning, and NoteObject
        /// registers the new instance with the reader. Fields that appear more than once are
        /// applied in order, so the last value wins, except for the list in field 13.
        /// </summary>
        static GriffonData.JobData Read(GriffonData.JobData obj, ProtoReader ctx)
        {
			var reader = ctx;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						// The wire integer goes through the same table as Write. For example, 201
						// becomes MONK. Any number outside the table throws instead of being
						// stored as a raw enum value.
						var codeValue = reader.ReadInt32();
						switch (codeValue)
						{
							case 100:
								obj.Code = global::Solleren.Griffon.Network.JOB.WARRIOR;
								break;
							case 101:
								obj.Code = global::Solleren.Griffon.Network.JOB.SWORDMASTER;
								break;
							case 102:
								obj.Code = global::Solleren.Griffon.Network.JOB.PALADIN;
								break;
							case 103:
								obj.Code = global::Solleren.Griffon.Network.JOB.BERSERKER;
								break;
							case 200:
								obj.Code = global::Solleren.Griffon.Network.JOB.FIGHTER;
								break;
							case 201:
								obj.Code = global::Solleren.Griffon.Network.JOB.MONK;
								break;
							case 202:
								obj.Code = global::Solleren.Griffon.Network.JOB.ASSASSIN;
								break;
							case 203:
								obj.Code = global::Solleren.Griffon.Network.JOB.NINJA;
								break;
							case 300:
								obj.Code = global::Solleren.Griffon.Network.JOB.MAGICIAN;
								break;
							case 301:
								obj.Code = global::Solleren.Griffon.Network.JOB.WARLOCK;
								break;
							case 302:
								obj.Code = global::Solleren.Griffon.Network.JOB.WIZARD;
								break;
							case 303:
								obj.Code = global::Solleren.Griffon.Network.JOB.ALCHEMIST;
								break;
							default:
								reader.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB), codeValue);
								break;
						}
						break;
					case 2:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						// The string is assigned only when it is not null, so a null result keeps
						// the existing Name.
						var val4 = reader.ReadString();
						if (val4 != null)
                        {
							obj.Name = val4;
                        }
						break;
					case 3:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val5 = reader.ReadUInt32();
						obj.MaxLevel = val5;
						break;
					case 4:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						// Category 0 is not in the table, so a stream that carries
						// JOB_CATEGORY_NONE as an explicit 0 throws here.
						var categoryValue = reader.ReadInt32();
						switch (categoryValue)
						{
							case 1:
								obj.Category = global::Solleren.Griffon.Network.JOB_CATEGORY.WARRIOR_CATEGORY;
								break;
							case 2:
								obj.Category = global::Solleren.Griffon.Network.JOB_CATEGORY.FIGHTER_CATEGORY;
								break;
							case 3:
								obj.Category = global::Solleren.Griffon.Network.JOB_CATEGORY.MAGICIAN_CATEGORY;
								break;
							default:
								reader.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB_CATEGORY), categoryValue);
								break;
						}
						break;
					case 5:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val6 = reader.ReadBoolean();
						obj.IsPrimary = val6;
						break;
					case 6:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						// 0 maps to BASE. This is the only place BASE can be set from the wire,
						// and only if the stream holds an explicit 0.
						var motionValue = reader.ReadInt32();
						switch (motionValue)
						{
							case 0:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.BASE;
								break;
							case 10:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.DH_BLADE;
								break;
							case 11:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.SH_SWORD;
								break;
							case 12:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.TS_HATCHET;
								break;
							case 20:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.CANE;
								break;
							case 21:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.BOOK;
								break;
							case 30:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.KNUCKLE;
								break;
							case 31:
								obj.WeaponMotionType = WEAPON_MOTION_TYPE.DAGGER;
								break;
							default:
								reader.ThrowEnumException(typeof(WEAPON_MOTION_TYPE), motionValue);
								break;
						}
						break;
					case 7:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val7 = reader.ReadSingle();
						obj.MoveSpeed = val7;
						break;
					case 8:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val8 = reader.ReadInt32();
						obj.EquipWeaponRight = val8;
						break;
					case 9:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val9 = reader.ReadInt32();
						obj.EquipWeaponLeft = val9;
						break;
					case 10:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val10 = reader.ReadInt32();
						obj.EquipHead = val10;
						break;
					case 11:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val11 = reader.ReadInt32();
						obj.EquipBody = val11;
						break;
					case 12:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val12 = reader.ReadInt32();
						obj.EquipLeg = val12;
						break;
					case 13:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						// The current list is saved so the code can later tell whether it was
						// appended to in place or a new list was made.
						var list = obj.NormalSkillSlot;
						var oldList14 = list;
						if (list == null) list = new List<uint>();
						// The String wire type means the packed form: one length-delimited block
						// of back-to-back varints, read until HasSubValue finds the block
						// exhausted. Write never produces this form, but Read accepts it.
						if (reader.WireType == WireType.String)
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
								list.Add(reader.ReadUInt32());
							ProtoReader.EndSubItem(token, reader);
						}
						else
						{
							// This is the unpacked form. The first value is read, then
							// TryReadFieldHeader keeps taking headers that carry the same field
							// number. The sequence written for [5, 7] is therefore handled in a
							// single pass through case 13.
							var tmp = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadUInt32());
							}
							while (reader.TryReadFieldHeader(tmp));
						}
						// When the object already had a list, the values were appended to it and
						// no assignment is needed. For example, an existing [1] plus incoming 5
						// and 7 gives [1, 5, 7], not [5, 7]. Only a newly created list is assigned
						// back.
						var newList14 = list == oldList14 ? null : list;
						if (newList14 != null)
							obj.NormalSkillSlot = newList14;
						break;
					case 14:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val15 = reader.ReadInt32();
						obj.DefaultEquipWeaponRight = val15;
						break;
					case 15:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val16 = reader.ReadInt32();
						obj.DefaultEquipWeaponLeft = val16;
						break;
					case 16:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val17 = reader.ReadInt32();
						obj.DefaultEquipHead = val17;
						break;
					case 17:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val18 = reader.ReadInt32();
						obj.DefaultEquipBody = val18;
						break;
					case 18:
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						var val19 = reader.ReadInt32();
						obj.DefaultEquipLeg = val19;
						break;
					default:
						// Unknown field numbers are skipped rather than rejected, so a stream with
						// extra fields still reads. The object is still created first.
						if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
						reader.SkipField();
						break;
				}
			// A message with no fields at all still yields a new JobData, so Read does not return
			// null.
			if (obj == null) ProtoReader.NoteObject(obj = new GriffonData.JobData(), reader);
			return obj;
        }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
