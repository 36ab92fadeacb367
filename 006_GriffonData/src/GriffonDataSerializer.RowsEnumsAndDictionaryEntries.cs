// The per-type Write/Read methods for several row types, Vector2, the network enums and the
// KeyValuePair entries of the tables' dictionaries, in the same shape as the other parts:
// defaults skipped, enums checked against their declared values, nested rows as sub-items.

public sealed partial class GriffonDataSerializer : ProtoBuf.Meta.TypeModel
{
	private static void Write(global::GriffonData.EquipSocketIconType obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::GriffonData.EquipSocketIconType), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::GriffonData.EquipSocketIconType Read(global::GriffonData.EquipSocketIconType obj, ProtoBuf.ProtoReader source)
	{
		global::GriffonData.EquipSocketIconType result = default(global::GriffonData.EquipSocketIconType);
		int raw1 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::GriffonData.EquipSocketIconType), (global::GriffonData.EquipSocketIconType)raw1)))
		{
			result = (global::GriffonData.EquipSocketIconType)raw1;
		}
		else
		{
			source.ThrowEnumException(typeof(global::GriffonData.EquipSocketIconType), raw1);
		}
		return result;
	}
	private static void Write(global::GriffonData.ArmorParam obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.ArmorParam)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ArmorParam), obj.GetType());
		}
		int @atk = obj.atk;
		if ((@atk != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@atk, dest);
		}
		int @matk = obj.matk;
		if ((@matk != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@matk, dest);
		}
		int @def = obj.def;
		if ((@def != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@def, dest);
		}
		int @mdef = obj.mdef;
		if ((@mdef != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@mdef, dest);
		}
		int @hit = obj.hit;
		if ((@hit != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@hit, dest);
		}
		int @avoid = obj.avoid;
		if ((@avoid != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@avoid, dest);
		}
	}
	private static global::GriffonData.ArmorParam Read(global::GriffonData.ArmorParam obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.ArmorParam created = new global::GriffonData.ArmorParam();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.atk = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.matk = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.def = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.mdef = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.hit = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.avoid = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.ArmorParam created = new global::GriffonData.ArmorParam();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.HairStyleData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.HairStyleData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.HairStyleData), obj.GetType());
		}
		int @id = obj.id;
		if ((@id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@id, dest);
		}
		int @modeId = obj.modeId;
		if ((@modeId != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@modeId, dest);
		}
	}
	private static global::GriffonData.HairStyleData Read(global::GriffonData.HairStyleData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.HairStyleData created = new global::GriffonData.HairStyleData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.modeId = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.HairStyleData created = new global::GriffonData.HairStyleData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.ItemIconData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.ItemIconData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ItemIconData), obj.GetType());
		}
		int @icon_id = obj.icon_id;
		if ((@icon_id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@icon_id, dest);
		}
		int @tex_id = obj.tex_id;
		if ((@tex_id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@tex_id, dest);
		}
		int @sprite_id = obj.sprite_id;
		if ((@sprite_id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@sprite_id, dest);
		}
	}
	private static global::GriffonData.ItemIconData Read(global::GriffonData.ItemIconData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.ItemIconData created = new global::GriffonData.ItemIconData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.icon_id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.tex_id = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.sprite_id = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.ItemIconData created = new global::GriffonData.ItemIconData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.KNOCKBACK_DATA obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.KNOCKBACK_DATA)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.KNOCKBACK_DATA), obj.GetType());
		}
		int @knockbackValue = obj.knockbackValue;
		if ((@knockbackValue != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@knockbackValue, dest);
		}
		float @moveTime = obj.moveTime;
		if ((@moveTime != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@moveTime, dest);
		}
		float @rigidTime = obj.rigidTime;
		if ((@rigidTime != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@rigidTime, dest);
		}
	}
	private static global::GriffonData.KNOCKBACK_DATA Read(global::GriffonData.KNOCKBACK_DATA obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.KNOCKBACK_DATA created = new global::GriffonData.KNOCKBACK_DATA();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.knockbackValue = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.moveTime = source.ReadSingle();
					continue;
				}
				case 3:
				{
					obj.rigidTime = source.ReadSingle();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.KNOCKBACK_DATA created = new global::GriffonData.KNOCKBACK_DATA();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.MapInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.MapInfo)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.MapInfo), obj.GetType());
		}
		uint @id = obj.id;
		if ((@id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(@id, dest);
		}
		string @fieldPath = obj.fieldPath;
		if ((@fieldPath != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@fieldPath, dest);
		}
		string @cameraPath = obj.cameraPath;
		if ((@cameraPath != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@cameraPath, dest);
		}
		string @eventPath = obj.eventPath;
		if ((@eventPath != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@eventPath, dest);
		}
		float @minimapRealWidth = obj.minimapRealWidth;
		if ((@minimapRealWidth != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@minimapRealWidth, dest);
		}
		float @minimapRealHeight = obj.minimapRealHeight;
		if ((@minimapRealHeight != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@minimapRealHeight, dest);
		}
		int @minimapTextureWidth = obj.minimapTextureWidth;
		if ((@minimapTextureWidth != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@minimapTextureWidth, dest);
		}
		int @minimapTextureHeight = obj.minimapTextureHeight;
		if ((@minimapTextureHeight != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@minimapTextureHeight, dest);
		}
		int @minimapOriginX = obj.minimapOriginX;
		if ((@minimapOriginX != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@minimapOriginX, dest);
		}
		int @minimapOriginY = obj.minimapOriginY;
		if ((@minimapOriginY != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@minimapOriginY, dest);
		}
		float @minimapScale = obj.minimapScale;
		if ((@minimapScale != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@minimapScale, dest);
		}
	}
	private static global::GriffonData.MapInfo Read(global::GriffonData.MapInfo obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.MapInfo created = new global::GriffonData.MapInfo();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.id = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					string text2 = source.ReadString();
					if ((text2 != null))
					{
						obj.fieldPath = text2;
					}
					continue;
				}
				case 3:
				{
					string text3 = source.ReadString();
					if ((text3 != null))
					{
						obj.cameraPath = text3;
					}
					continue;
				}
				case 4:
				{
					string text4 = source.ReadString();
					if ((text4 != null))
					{
						obj.eventPath = text4;
					}
					continue;
				}
				case 5:
				{
					obj.minimapRealWidth = source.ReadSingle();
					continue;
				}
				case 6:
				{
					obj.minimapRealHeight = source.ReadSingle();
					continue;
				}
				case 7:
				{
					obj.minimapTextureWidth = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.minimapTextureHeight = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.minimapOriginX = source.ReadInt32();
					continue;
				}
				case 10:
				{
					obj.minimapOriginY = source.ReadInt32();
					continue;
				}
				case 11:
				{
					obj.minimapScale = source.ReadSingle();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.MapInfo created = new global::GriffonData.MapInfo();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.NaviCharacterData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.NaviCharacterData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.NaviCharacterData), obj.GetType());
		}
		int @characterId = obj.characterId;
		if ((@characterId != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@characterId, dest);
		}
		string @name = obj.name;
		if ((@name != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@name, dest);
		}
		int @imageId = obj.imageId;
		if ((@imageId != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@imageId, dest);
		}
		bool @isExclusiveSprite = obj.isExclusiveSprite;
		if ((@isExclusiveSprite))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(@isExclusiveSprite, dest);
		}
		int @drama_w = obj.drama_w;
		if ((@drama_w != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@drama_w, dest);
		}
		int @drama_h = obj.drama_h;
		if ((@drama_h != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@drama_h, dest);
		}
		int @navi_w = obj.navi_w;
		if ((@navi_w != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@navi_w, dest);
		}
		int @navi_h = obj.navi_h;
		if ((@navi_h != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@navi_h, dest);
		}
	}
	private static global::GriffonData.NaviCharacterData Read(global::GriffonData.NaviCharacterData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.NaviCharacterData created = new global::GriffonData.NaviCharacterData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.characterId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					string text5 = source.ReadString();
					if ((text5 != null))
					{
						obj.name = text5;
					}
					continue;
				}
				case 3:
				{
					obj.imageId = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.isExclusiveSprite = source.ReadBoolean();
					continue;
				}
				case 5:
				{
					obj.drama_w = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.drama_h = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.navi_w = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.navi_h = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.NaviCharacterData created = new global::GriffonData.NaviCharacterData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.PrefixEnableFlag obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
	}
	private static global::GriffonData.PrefixEnableFlag Read(global::GriffonData.PrefixEnableFlag obj, ProtoBuf.ProtoReader source)
	{
		global::GriffonData.PrefixEnableFlag result = default(global::GriffonData.PrefixEnableFlag);
		result = (global::GriffonData.PrefixEnableFlag)source.ReadInt32();
		return result;
	}
	private static void Write(global::GriffonData.PrefixData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.PrefixData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.PrefixData), obj.GetType());
		}
		int @id = obj.id;
		if ((@id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@id, dest);
		}
		global::GriffonData.PrefixParam[] @paramList = obj.paramList;
		if ((@paramList != null))
		{
			foreach (global::GriffonData.PrefixParam item6 in @paramList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoWriter.StartSubItem(item6, dest);
				Write(item6, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
			}
		}
		int @maxLevel = obj.maxLevel;
		if ((@maxLevel != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@maxLevel, dest);
		}
	}
	private static global::GriffonData.PrefixData Read(global::GriffonData.PrefixData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.PrefixData created = new global::GriffonData.PrefixData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::GriffonData.PrefixParam[] existing8 = obj.paramList;
					global::System.Collections.Generic.List<global::GriffonData.PrefixParam> list8 = new global::System.Collections.Generic.List<global::GriffonData.PrefixParam>();
					int fieldNumber8 = source.FieldNumber;
					do
					{
						global::GriffonData.PrefixParam item8 = null;
						ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(source);
						global::GriffonData.PrefixParam read9 = Read(item8, source);
						if ((read9 != null))
						{
							item8 = read9;
						}
						ProtoBuf.ProtoReader.EndSubItem(token9, source);
						list8.Add(item8);
					}
					while (source.TryReadFieldHeader(fieldNumber8));
					int length9 = ((existing8 == null) ? 0 : existing8.Length);
					global::GriffonData.PrefixParam[] array9 = new global::GriffonData.PrefixParam[(length9 + list8.Count)];
					if ((length9 != 0))
					{
						existing8.CopyTo(array9, 0);
					}
					list8.CopyTo(array9, length9);
					obj.paramList = array9;
					continue;
				}
				case 3:
				{
					obj.maxLevel = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.PrefixData created = new global::GriffonData.PrefixData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.ConditionVisualData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.ConditionVisualData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ConditionVisualData), obj.GetType());
		}
		global::ConditionAction @id = obj.id;
		if ((@id != default(global::ConditionAction)))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::ConditionAction), @id)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)@id, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, @id);
			}
		}
		string @iconName = obj.iconName;
		if ((@iconName != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@iconName, dest);
		}
		string @iconName2 = obj.iconName2;
		if ((@iconName2 != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@iconName2, dest);
		}
		string @nameSideIconName = obj.nameSideIconName;
		if ((@nameSideIconName != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@nameSideIconName, dest);
		}
		int @faintEffectId = obj.faintEffectId;
		if ((@faintEffectId != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@faintEffectId, dest);
		}
		int @fixedEffectId = obj.fixedEffectId;
		if ((@fixedEffectId != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@fixedEffectId, dest);
		}
		int[] @switchableEffectID = obj.switchableEffectID;
		if ((@switchableEffectID != null))
		{
			foreach (int item10 in @switchableEffectID)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(item10, dest);
			}
		}
		global::System.Nullable<global::ACTION_ID> @startAction = obj.startAction;
		if ((@startAction.HasValue))
		{
			global::ACTION_ID value11 = @startAction.GetValueOrDefault();
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::ACTION_ID), value11)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)value11, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value11);
			}
		}
		global::System.Nullable<global::ACTION_ID> @loopAction = obj.loopAction;
		if ((@loopAction.HasValue))
		{
			global::ACTION_ID value12 = @loopAction.GetValueOrDefault();
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::ACTION_ID), value12)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)value12, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value12);
			}
		}
		global::System.Nullable<global::ACTION_ID> @endAction = obj.endAction;
		if ((@endAction.HasValue))
		{
			global::ACTION_ID value13 = @endAction.GetValueOrDefault();
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::ACTION_ID), value13)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)value13, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value13);
			}
		}
	}
	private static void Write(global::GriffonData.RarityTableInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.RarityTableInfo)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.RarityTableInfo), obj.GetType());
		}
		global::Solleren.Griffon.Network.RARITY @rarity = obj.rarity;
		if ((@rarity != default(global::Solleren.Griffon.Network.RARITY)))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), @rarity)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)@rarity, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, @rarity);
			}
		}
		string @name = obj.name;
		if ((@name != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@name, dest);
		}
		int @prefixProbability = obj.prefixProbability;
		if ((@prefixProbability != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@prefixProbability, dest);
		}
		int @prefixGreatSuccessRate = obj.prefixGreatSuccessRate;
		if ((@prefixGreatSuccessRate != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@prefixGreatSuccessRate, dest);
		}
		int @prefixExp = obj.prefixExp;
		if ((@prefixExp != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@prefixExp, dest);
		}
		int @fixedPrefixSlotCount = obj.fixedPrefixSlotCount;
		if ((@fixedPrefixSlotCount != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@fixedPrefixSlotCount, dest);
		}
		float @supportTotalPowerRate = obj.supportTotalPowerRate;
		if ((@supportTotalPowerRate != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@supportTotalPowerRate, dest);
		}
	}
	private static global::GriffonData.RarityTableInfo Read(global::GriffonData.RarityTableInfo obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.RarityTableInfo created = new global::GriffonData.RarityTableInfo();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					int raw14 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), (global::Solleren.Griffon.Network.RARITY)raw14)))
					{
						obj.rarity = (global::Solleren.Griffon.Network.RARITY)raw14;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), raw14);
					}
					continue;
				}
				case 2:
				{
					string text15 = source.ReadString();
					if ((text15 != null))
					{
						obj.name = text15;
					}
					continue;
				}
				case 3:
				{
					obj.prefixProbability = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.prefixGreatSuccessRate = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.prefixExp = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.fixedPrefixSlotCount = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.supportTotalPowerRate = source.ReadSingle();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.RarityTableInfo created = new global::GriffonData.RarityTableInfo();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.StringData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.StringData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.StringData), obj.GetType());
		}
		int @category = obj.category;
		if ((@category != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@category, dest);
		}
		int @id = obj.id;
		if ((@id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@id, dest);
		}
	}
	private static global::GriffonData.StringData Read(global::GriffonData.StringData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.StringData created = new global::GriffonData.StringData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.category = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.StringData created = new global::GriffonData.StringData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.ExchangeData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.ExchangeData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ExchangeData), obj.GetType());
		}
		int @code = obj.code;
		if ((@code != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@code, dest);
		}
		string @name = obj.name;
		if ((@name != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@name, dest);
		}
		int @exchangeType = obj.exchangeType;
		if ((@exchangeType != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@exchangeType, dest);
		}
		global::Solleren.Griffon.Network.STACKED_ITEM_CODE @masterStackedItemCode = obj.masterStackedItemCode;
		if ((@masterStackedItemCode != default(global::Solleren.Griffon.Network.STACKED_ITEM_CODE)))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.STACKED_ITEM_CODE), @masterStackedItemCode)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)@masterStackedItemCode, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, @masterStackedItemCode);
			}
		}
	}
	private static global::GriffonData.ExchangeData Read(global::GriffonData.ExchangeData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.ExchangeData created = new global::GriffonData.ExchangeData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.code = source.ReadInt32();
					continue;
				}
				case 2:
				{
					string text16 = source.ReadString();
					if ((text16 != null))
					{
						obj.name = text16;
					}
					continue;
				}
				case 3:
				{
					obj.exchangeType = source.ReadInt32();
					continue;
				}
				case 4:
				{
					int raw17 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.STACKED_ITEM_CODE), (global::Solleren.Griffon.Network.STACKED_ITEM_CODE)raw17)))
					{
						obj.masterStackedItemCode = (global::Solleren.Griffon.Network.STACKED_ITEM_CODE)raw17;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.STACKED_ITEM_CODE), raw17);
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.ExchangeData created = new global::GriffonData.ExchangeData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.EnhanceLevelData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.EnhanceLevelData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.EnhanceLevelData), obj.GetType());
		}
		int @level = obj.level;
		if ((@level != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@level, dest);
		}
		int @next = obj.next;
		if ((@next != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@next, dest);
		}
		int @total = obj.total;
		if ((@total != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@total, dest);
		}
		int @cost = obj.cost;
		if ((@cost != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@cost, dest);
		}
		global::Solleren.Griffon.Network.RARITY @rarity = obj.rarity;
		if ((@rarity != default(global::Solleren.Griffon.Network.RARITY)))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), @rarity)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)@rarity, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, @rarity);
			}
		}
	}
	private static global::GriffonData.EnhanceLevelData Read(global::GriffonData.EnhanceLevelData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.EnhanceLevelData created = new global::GriffonData.EnhanceLevelData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.level = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.next = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.total = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.cost = source.ReadInt32();
					continue;
				}
				case 5:
				{
					int raw18 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), (global::Solleren.Griffon.Network.RARITY)raw18)))
					{
						obj.rarity = (global::Solleren.Griffon.Network.RARITY)raw18;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), raw18);
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.EnhanceLevelData created = new global::GriffonData.EnhanceLevelData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.LOTTERY_POSITION obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::GriffonData.LOTTERY_POSITION), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::GriffonData.LOTTERY_POSITION Read(global::GriffonData.LOTTERY_POSITION obj, ProtoBuf.ProtoReader source)
	{
		global::GriffonData.LOTTERY_POSITION result = default(global::GriffonData.LOTTERY_POSITION);
		int raw19 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::GriffonData.LOTTERY_POSITION), (global::GriffonData.LOTTERY_POSITION)raw19)))
		{
			result = (global::GriffonData.LOTTERY_POSITION)raw19;
		}
		else
		{
			source.ThrowEnumException(typeof(global::GriffonData.LOTTERY_POSITION), raw19);
		}
		return result;
	}
	private static void Write(global::GriffonData.LotteryData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.LotteryData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.LotteryData), obj.GetType());
		}
		int @id = obj.id;
		if ((@id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@id, dest);
		}
		string @name = obj.name;
		if ((@name != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@name, dest);
		}
		string @description = obj.description;
		if ((@description != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@description, dest);
		}
		global::Solleren.Griffon.Network.PAYMENT_METHOD @payment = obj.payment;
		if ((@payment != default(global::Solleren.Griffon.Network.PAYMENT_METHOD)))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PAYMENT_METHOD), @payment)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)@payment, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, @payment);
			}
		}
		int @paymentStackedItemCode = obj.paymentStackedItemCode;
		if ((@paymentStackedItemCode != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@paymentStackedItemCode, dest);
		}
		int @cost = obj.cost;
		if ((@cost != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@cost, dest);
		}
		int @maxRatio = obj.maxRatio;
		if ((@maxRatio != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@maxRatio, dest);
		}
		int @masterLotteryLineupCode = obj.masterLotteryLineupCode;
		if ((@masterLotteryLineupCode != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@masterLotteryLineupCode, dest);
		}
		string @masterLineupTableName = obj.masterLineupTableName;
		if ((@masterLineupTableName != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@masterLineupTableName, dest);
		}
		int @count = obj.count;
		if ((@count != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@count, dest);
		}
		bool @isBonus = obj.isBonus;
		if ((@isBonus))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(@isBonus, dest);
		}
		global::System.Nullable<global::System.DateTime> @beginAt = obj.beginAt;
		if ((@beginAt.HasValue))
		{
			global::System.DateTime value20 = @beginAt.GetValueOrDefault();
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
			ProtoBuf.BclHelpers.WriteDateTime(value20, dest);
		}
		global::System.Nullable<global::System.DateTime> @endAt = obj.endAt;
		if ((@endAt.HasValue))
		{
			global::System.DateTime value21 = @endAt.GetValueOrDefault();
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
			ProtoBuf.BclHelpers.WriteDateTime(value21, dest);
		}
		global::System.Nullable<global::GriffonData.LOTTERY_POSITION> @lotteryPosition = obj.lotteryPosition;
		if ((@lotteryPosition.HasValue))
		{
			global::GriffonData.LOTTERY_POSITION value22 = @lotteryPosition.GetValueOrDefault();
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::GriffonData.LOTTERY_POSITION), value22)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)value22, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value22);
			}
		}
		global::System.Nullable<global::Solleren.Griffon.Network.JOB> @eventJobCode = obj.eventJobCode;
		if ((@eventJobCode.HasValue))
		{
			global::Solleren.Griffon.Network.JOB value23 = @eventJobCode.GetValueOrDefault();
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), value23)))
			{
				ProtoBuf.ProtoWriter.WriteInt32((int)value23, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value23);
			}
		}
	}
	private static global::GriffonData.LotteryData Read(global::GriffonData.LotteryData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.LotteryData created = new global::GriffonData.LotteryData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					string text24 = source.ReadString();
					if ((text24 != null))
					{
						obj.name = text24;
					}
					continue;
				}
				case 3:
				{
					string text25 = source.ReadString();
					if ((text25 != null))
					{
						obj.description = text25;
					}
					continue;
				}
				case 4:
				{
					int raw26 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PAYMENT_METHOD), (global::Solleren.Griffon.Network.PAYMENT_METHOD)raw26)))
					{
						obj.payment = (global::Solleren.Griffon.Network.PAYMENT_METHOD)raw26;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.PAYMENT_METHOD), raw26);
					}
					continue;
				}
				case 5:
				{
					obj.paymentStackedItemCode = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.cost = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.maxRatio = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.masterLotteryLineupCode = source.ReadInt32();
					continue;
				}
				case 9:
				{
					string text27 = source.ReadString();
					if ((text27 != null))
					{
						obj.masterLineupTableName = text27;
					}
					continue;
				}
				case 10:
				{
					obj.count = source.ReadInt32();
					continue;
				}
				case 11:
				{
					obj.isBonus = source.ReadBoolean();
					continue;
				}
				case 12:
				{
					global::System.DateTime value28 = default(global::System.DateTime);
					value28 = ProtoBuf.BclHelpers.ReadDateTime(source);
					obj.beginAt = new global::System.Nullable<global::System.DateTime>(value28);
					continue;
				}
				case 13:
				{
					global::System.DateTime value29 = default(global::System.DateTime);
					value29 = ProtoBuf.BclHelpers.ReadDateTime(source);
					obj.endAt = new global::System.Nullable<global::System.DateTime>(value29);
					continue;
				}
				case 14:
				{
					global::GriffonData.LOTTERY_POSITION value30 = default(global::GriffonData.LOTTERY_POSITION);
					int raw31 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::GriffonData.LOTTERY_POSITION), (global::GriffonData.LOTTERY_POSITION)raw31)))
					{
						value30 = (global::GriffonData.LOTTERY_POSITION)raw31;
					}
					else
					{
						source.ThrowEnumException(typeof(global::GriffonData.LOTTERY_POSITION), raw31);
					}
					obj.lotteryPosition = new global::System.Nullable<global::GriffonData.LOTTERY_POSITION>(value30);
					continue;
				}
				case 15:
				{
					global::Solleren.Griffon.Network.JOB value32 = default(global::Solleren.Griffon.Network.JOB);
					int raw33 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), (global::Solleren.Griffon.Network.JOB)raw33)))
					{
						value32 = (global::Solleren.Griffon.Network.JOB)raw33;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB), raw33);
					}
					obj.eventJobCode = new global::System.Nullable<global::Solleren.Griffon.Network.JOB>(value32);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.LotteryData created = new global::GriffonData.LotteryData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.ShopItem obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.ShopItem)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ShopItem), obj.GetType());
		}
		int @itemCode = obj.itemCode;
		if ((@itemCode != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@itemCode, dest);
		}
		int @itemType = obj.itemType;
		if ((@itemType != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@itemType, dest);
		}
		int @count = obj.count;
		if ((@count != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@count, dest);
		}
	}
	private static global::GriffonData.ClientSettingsData.TutorialSettings Read(global::GriffonData.ClientSettingsData.TutorialSettings obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.ClientSettingsData.TutorialSettings created = new global::GriffonData.ClientSettingsData.TutorialSettings();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.PvpBeginnerPotential = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.ClientSettingsData.TutorialSettings created = new global::GriffonData.ClientSettingsData.TutorialSettings();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.ClientSettingsData.WorldSettings obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.ClientSettingsData.WorldSettings)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ClientSettingsData.WorldSettings), obj.GetType());
		}
		int @World2MaxCharacterSlot = obj.World2MaxCharacterSlot;
		if ((@World2MaxCharacterSlot != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@World2MaxCharacterSlot, dest);
		}
	}
	private static global::GriffonData.ClientSettingsData.WorldSettings Read(global::GriffonData.ClientSettingsData.WorldSettings obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.ClientSettingsData.WorldSettings created = new global::GriffonData.ClientSettingsData.WorldSettings();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.World2MaxCharacterSlot = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.ClientSettingsData.WorldSettings created = new global::GriffonData.ClientSettingsData.WorldSettings();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.ClientSettingsData.CommonSettings obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.ClientSettingsData.CommonSettings)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.ClientSettingsData.CommonSettings), obj.GetType());
		}
		bool @UseMobPoolManager = obj.UseMobPoolManager;
		if ((@UseMobPoolManager))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(@UseMobPoolManager, dest);
		}
	}
	private static global::GriffonData.ClientSettingsData.CommonSettings Read(global::GriffonData.ClientSettingsData.CommonSettings obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.ClientSettingsData.CommonSettings created = new global::GriffonData.ClientSettingsData.CommonSettings();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.UseMobPoolManager = source.ReadBoolean();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.ClientSettingsData.CommonSettings created = new global::GriffonData.ClientSettingsData.CommonSettings();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::GriffonData.TalkNpcTableData obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)(obj.GetType()) != typeof(global::GriffonData.TalkNpcTableData)))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.TalkNpcTableData), obj.GetType());
		}
		int @id = obj.id;
		if ((@id != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@id, dest);
		}
		int @modelType = obj.modelType;
		if ((@modelType != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@modelType, dest);
		}
		int @category = obj.category;
		if ((@category != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@category, dest);
		}
		int @variation = obj.variation;
		if ((@variation != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@variation, dest);
		}
		float @posX = obj.posX;
		if ((@posX != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@posX, dest);
		}
		float @posY = obj.posY;
		if ((@posY != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@posY, dest);
		}
		float @posZ = obj.posZ;
		if ((@posZ != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@posZ, dest);
		}
		float @angleY = obj.angleY;
		if ((@angleY != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@angleY, dest);
		}
		float @scaleX = obj.scaleX;
		if ((@scaleX != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@scaleX, dest);
		}
		float @scaleY = obj.scaleY;
		if ((@scaleY != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@scaleY, dest);
		}
		float @scaleZ = obj.scaleZ;
		if ((@scaleZ != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@scaleZ, dest);
		}
		float @radius = obj.radius;
		if ((@radius != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@radius, dest);
		}
		float @shadowScale = obj.shadowScale;
		if ((@shadowScale != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@shadowScale, dest);
		}
		int @idleActionID = obj.idleActionID;
		if ((@idleActionID != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@idleActionID, dest);
		}
		int @moveActionID = obj.moveActionID;
		if ((@moveActionID != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@moveActionID, dest);
		}
		int @breakActionID = obj.breakActionID;
		if ((@breakActionID != 0))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@breakActionID, dest);
		}
		float @breakMinSec = obj.breakMinSec;
		if ((@breakMinSec != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@breakMinSec, dest);
		}
		float @breakMaxSec = obj.breakMaxSec;
		if ((@breakMaxSec != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@breakMaxSec, dest);
		}
		string @task = obj.task;
		if ((@task != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(@task, dest);
		}
	}
	private static global::GriffonData.TalkNpcTableData Read(global::GriffonData.TalkNpcTableData obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			if ((obj == null))
			{
				global::GriffonData.TalkNpcTableData created = new global::GriffonData.TalkNpcTableData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			switch (field)
			{
				case 1:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.modelType = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.category = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.variation = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.posX = source.ReadSingle();
					continue;
				}
				case 6:
				{
					obj.posY = source.ReadSingle();
					continue;
				}
				case 7:
				{
					obj.posZ = source.ReadSingle();
					continue;
				}
				case 8:
				{
					obj.angleY = source.ReadSingle();
					continue;
				}
				case 9:
				{
					obj.scaleX = source.ReadSingle();
					continue;
				}
				case 10:
				{
					obj.scaleY = source.ReadSingle();
					continue;
				}
				case 11:
				{
					obj.scaleZ = source.ReadSingle();
					continue;
				}
				case 12:
				{
					obj.radius = source.ReadSingle();
					continue;
				}
				case 13:
				{
					obj.shadowScale = source.ReadSingle();
					continue;
				}
				case 14:
				{
					obj.idleActionID = source.ReadInt32();
					continue;
				}
				case 15:
				{
					obj.moveActionID = source.ReadInt32();
					continue;
				}
				case 16:
				{
					obj.breakActionID = source.ReadInt32();
					continue;
				}
				case 17:
				{
					obj.breakMinSec = source.ReadSingle();
					continue;
				}
				case 18:
				{
					obj.breakMaxSec = source.ReadSingle();
					continue;
				}
				case 19:
				{
					string text34 = source.ReadString();
					if ((text34 != null))
					{
						obj.task = text34;
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		if ((obj == null))
		{
			global::GriffonData.TalkNpcTableData created = new global::GriffonData.TalkNpcTableData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	private static void Write(global::UnityEngine.Vector2 obj, ProtoBuf.ProtoWriter dest)
	{
		float @x = obj.x;
		if ((@x != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@x, dest);
		}
		float @y = obj.y;
		if ((@y != 0f))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(@y, dest);
		}
	}
	private static global::UnityEngine.Vector2 Read(global::UnityEngine.Vector2 obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					obj.x = source.ReadSingle();
					continue;
				}
				case 2:
				{
					obj.y = source.ReadSingle();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return obj;
	}
	private static void Write(global::Solleren.Griffon.Network.BATTLE_RANK obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.BATTLE_RANK), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.BATTLE_RANK Read(global::Solleren.Griffon.Network.BATTLE_RANK obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.BATTLE_RANK result = default(global::Solleren.Griffon.Network.BATTLE_RANK);
		int raw35 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.BATTLE_RANK), (global::Solleren.Griffon.Network.BATTLE_RANK)raw35)))
		{
			result = (global::Solleren.Griffon.Network.BATTLE_RANK)raw35;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.BATTLE_RANK), raw35);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.JOB obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.JOB Read(global::Solleren.Griffon.Network.JOB obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.JOB result = default(global::Solleren.Griffon.Network.JOB);
		int raw36 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), (global::Solleren.Griffon.Network.JOB)raw36)))
		{
			result = (global::Solleren.Griffon.Network.JOB)raw36;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB), raw36);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.ACHIEVEMENT_KIND Read(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.ACHIEVEMENT_KIND result = default(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND);
		int raw37 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND), (global::Solleren.Griffon.Network.ACHIEVEMENT_KIND)raw37)))
		{
			result = (global::Solleren.Griffon.Network.ACHIEVEMENT_KIND)raw37;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ACHIEVEMENT_KIND), raw37);
		}
		return result;
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeContentTableInfo> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeContentTableInfo> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.ExchangeContentTableInfo value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token38 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.ExchangeContentTableInfo read38 = Read(value, source);
					if ((read38 != null))
					{
						value = read38;
					}
					ProtoBuf.ProtoReader.EndSubItem(token38, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeContentTableInfo>(key, value);
	}
	private static void Write(global::Solleren.Griffon.Network.PREFIX_GROUP obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PREFIX_GROUP), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.PREFIX_GROUP Read(global::Solleren.Griffon.Network.PREFIX_GROUP obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.PREFIX_GROUP result = default(global::Solleren.Griffon.Network.PREFIX_GROUP);
		int raw39 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PREFIX_GROUP), (global::Solleren.Griffon.Network.PREFIX_GROUP)raw39)))
		{
			result = (global::Solleren.Griffon.Network.PREFIX_GROUP)raw39;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.PREFIX_GROUP), raw39);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS Read(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS result = default(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS);
		int raw40 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS), (global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS)raw40)))
		{
			result = (global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS)raw40;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SUPPORT_PREFIX_EFFECTIVENESS), raw40);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.ITEM_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ITEM_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.ITEM_TYPE Read(global::Solleren.Griffon.Network.ITEM_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.ITEM_TYPE result = default(global::Solleren.Griffon.Network.ITEM_TYPE);
		int raw41 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ITEM_TYPE), (global::Solleren.Griffon.Network.ITEM_TYPE)raw41)))
		{
			result = (global::Solleren.Griffon.Network.ITEM_TYPE)raw41;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ITEM_TYPE), raw41);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE Read(global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE result = default(global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE);
		int raw42 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE), (global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE)raw42)))
		{
			result = (global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE)raw42;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ITEM_EFFECT_TYPE), raw42);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.CONTINUANCE_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.CONTINUANCE_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.CONTINUANCE_TYPE Read(global::Solleren.Griffon.Network.CONTINUANCE_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.CONTINUANCE_TYPE result = default(global::Solleren.Griffon.Network.CONTINUANCE_TYPE);
		int raw43 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.CONTINUANCE_TYPE), (global::Solleren.Griffon.Network.CONTINUANCE_TYPE)raw43)))
		{
			result = (global::Solleren.Griffon.Network.CONTINUANCE_TYPE)raw43;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.CONTINUANCE_TYPE), raw43);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.DIFFICULTY obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.DIFFICULTY), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.DIFFICULTY Read(global::Solleren.Griffon.Network.DIFFICULTY obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.DIFFICULTY result = default(global::Solleren.Griffon.Network.DIFFICULTY);
		int raw44 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.DIFFICULTY), (global::Solleren.Griffon.Network.DIFFICULTY)raw44)))
		{
			result = (global::Solleren.Griffon.Network.DIFFICULTY)raw44;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.DIFFICULTY), raw44);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.CAMPAIGN_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.CAMPAIGN_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.CAMPAIGN_TYPE Read(global::Solleren.Griffon.Network.CAMPAIGN_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.CAMPAIGN_TYPE result = default(global::Solleren.Griffon.Network.CAMPAIGN_TYPE);
		int raw45 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.CAMPAIGN_TYPE), (global::Solleren.Griffon.Network.CAMPAIGN_TYPE)raw45)))
		{
			result = (global::Solleren.Griffon.Network.CAMPAIGN_TYPE)raw45;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.CAMPAIGN_TYPE), raw45);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.GENDER obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.GENDER), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.GENDER Read(global::Solleren.Griffon.Network.GENDER obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.GENDER result = default(global::Solleren.Griffon.Network.GENDER);
		int raw46 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.GENDER), (global::Solleren.Griffon.Network.GENDER)raw46)))
		{
			result = (global::Solleren.Griffon.Network.GENDER)raw46;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.GENDER), raw46);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.STACKED_ITEM_CODE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.STACKED_ITEM_CODE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.STACKED_ITEM_CODE Read(global::Solleren.Griffon.Network.STACKED_ITEM_CODE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.STACKED_ITEM_CODE result = default(global::Solleren.Griffon.Network.STACKED_ITEM_CODE);
		int raw47 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.STACKED_ITEM_CODE), (global::Solleren.Griffon.Network.STACKED_ITEM_CODE)raw47)))
		{
			result = (global::Solleren.Griffon.Network.STACKED_ITEM_CODE)raw47;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.STACKED_ITEM_CODE), raw47);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.PAYMENT_METHOD obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PAYMENT_METHOD), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.PAYMENT_METHOD Read(global::Solleren.Griffon.Network.PAYMENT_METHOD obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.PAYMENT_METHOD result = default(global::Solleren.Griffon.Network.PAYMENT_METHOD);
		int raw48 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PAYMENT_METHOD), (global::Solleren.Griffon.Network.PAYMENT_METHOD)raw48)))
		{
			result = (global::Solleren.Griffon.Network.PAYMENT_METHOD)raw48;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.PAYMENT_METHOD), raw48);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.SHOP_CATEGORY obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SHOP_CATEGORY), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.SHOP_CATEGORY Read(global::Solleren.Griffon.Network.SHOP_CATEGORY obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.SHOP_CATEGORY result = default(global::Solleren.Griffon.Network.SHOP_CATEGORY);
		int raw49 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SHOP_CATEGORY), (global::Solleren.Griffon.Network.SHOP_CATEGORY)raw49)))
		{
			result = (global::Solleren.Griffon.Network.SHOP_CATEGORY)raw49;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SHOP_CATEGORY), raw49);
		}
		return result;
	}
	private static global::Solleren.Griffon.Network.BATTLE_CONDITION Read(global::Solleren.Griffon.Network.BATTLE_CONDITION obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.BATTLE_CONDITION result = default(global::Solleren.Griffon.Network.BATTLE_CONDITION);
		int raw50 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.BATTLE_CONDITION), (global::Solleren.Griffon.Network.BATTLE_CONDITION)raw50)))
		{
			result = (global::Solleren.Griffon.Network.BATTLE_CONDITION)raw50;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.BATTLE_CONDITION), raw50);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.SKILL_ACTION_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_ACTION_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.SKILL_ACTION_TYPE Read(global::Solleren.Griffon.Network.SKILL_ACTION_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.SKILL_ACTION_TYPE result = default(global::Solleren.Griffon.Network.SKILL_ACTION_TYPE);
		int raw51 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_ACTION_TYPE), (global::Solleren.Griffon.Network.SKILL_ACTION_TYPE)raw51)))
		{
			result = (global::Solleren.Griffon.Network.SKILL_ACTION_TYPE)raw51;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SKILL_ACTION_TYPE), raw51);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.TARGET_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.TARGET_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.TARGET_TYPE Read(global::Solleren.Griffon.Network.TARGET_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.TARGET_TYPE result = default(global::Solleren.Griffon.Network.TARGET_TYPE);
		int raw52 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.TARGET_TYPE), (global::Solleren.Griffon.Network.TARGET_TYPE)raw52)))
		{
			result = (global::Solleren.Griffon.Network.TARGET_TYPE)raw52;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.TARGET_TYPE), raw52);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.DAMAGE_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.DAMAGE_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.DAMAGE_TYPE Read(global::Solleren.Griffon.Network.DAMAGE_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.DAMAGE_TYPE result = default(global::Solleren.Griffon.Network.DAMAGE_TYPE);
		int raw53 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.DAMAGE_TYPE), (global::Solleren.Griffon.Network.DAMAGE_TYPE)raw53)))
		{
			result = (global::Solleren.Griffon.Network.DAMAGE_TYPE)raw53;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.DAMAGE_TYPE), raw53);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.EX_ATTACK_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.EX_ATTACK_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.EX_ATTACK_TYPE Read(global::Solleren.Griffon.Network.EX_ATTACK_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.EX_ATTACK_TYPE result = default(global::Solleren.Griffon.Network.EX_ATTACK_TYPE);
		int raw54 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.EX_ATTACK_TYPE), (global::Solleren.Griffon.Network.EX_ATTACK_TYPE)raw54)))
		{
			result = (global::Solleren.Griffon.Network.EX_ATTACK_TYPE)raw54;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.EX_ATTACK_TYPE), raw54);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.EFFECT_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.EFFECT_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.EFFECT_TYPE Read(global::Solleren.Griffon.Network.EFFECT_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.EFFECT_TYPE result = default(global::Solleren.Griffon.Network.EFFECT_TYPE);
		int raw55 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.EFFECT_TYPE), (global::Solleren.Griffon.Network.EFFECT_TYPE)raw55)))
		{
			result = (global::Solleren.Griffon.Network.EFFECT_TYPE)raw55;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.EFFECT_TYPE), raw55);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE Read(global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE result = default(global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE);
		int raw56 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE), (global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE)raw56)))
		{
			result = (global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE)raw56;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SKILL_HATECTRL_TYPE), raw56);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE Read(global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE result = default(global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE);
		int raw57 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE), (global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE)raw57)))
		{
			result = (global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE)raw57;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.BULLET_TRAJECTORY_TYPE), raw57);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.PUTIN_LINK_TYPE Read(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.PUTIN_LINK_TYPE result = default(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE);
		int raw58 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE), (global::Solleren.Griffon.Network.PUTIN_LINK_TYPE)raw58)))
		{
			result = (global::Solleren.Griffon.Network.PUTIN_LINK_TYPE)raw58;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.PUTIN_LINK_TYPE), raw58);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.SKILL_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.SKILL_TYPE Read(global::Solleren.Griffon.Network.SKILL_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.SKILL_TYPE result = default(global::Solleren.Griffon.Network.SKILL_TYPE);
		int raw59 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_TYPE), (global::Solleren.Griffon.Network.SKILL_TYPE)raw59)))
		{
			result = (global::Solleren.Griffon.Network.SKILL_TYPE)raw59;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SKILL_TYPE), raw59);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION Read(global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION result = default(global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION);
		int raw60 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION), (global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION)raw60)))
		{
			result = (global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION)raw60;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SKILL_MOTION_CONDITION), raw60);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.MOB_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.MOB_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.MOB_TYPE Read(global::Solleren.Griffon.Network.MOB_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.MOB_TYPE result = default(global::Solleren.Griffon.Network.MOB_TYPE);
		int raw61 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.MOB_TYPE), (global::Solleren.Griffon.Network.MOB_TYPE)raw61)))
		{
			result = (global::Solleren.Griffon.Network.MOB_TYPE)raw61;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.MOB_TYPE), raw61);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE Read(global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE result = default(global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE);
		int raw62 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE), (global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE)raw62)))
		{
			result = (global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE)raw62;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.SUPER_ARMOR_TYPE), raw62);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.ADVENT_TYPE obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ADVENT_TYPE), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.ADVENT_TYPE Read(global::Solleren.Griffon.Network.ADVENT_TYPE obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.ADVENT_TYPE result = default(global::Solleren.Griffon.Network.ADVENT_TYPE);
		int raw63 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.ADVENT_TYPE), (global::Solleren.Griffon.Network.ADVENT_TYPE)raw63)))
		{
			result = (global::Solleren.Griffon.Network.ADVENT_TYPE)raw63;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.ADVENT_TYPE), raw63);
		}
		return result;
	}
	private static void Write(global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY Read(global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY result = default(global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY);
		int raw64 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY), (global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY)raw64)))
		{
			result = (global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY)raw64;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.EX_ATTACK_MOB_CATEGORY), raw64);
		}
		return result;
	}
	private static global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint> Read(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint> obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND key = obj.Key;
		uint value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					int raw65 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND), (global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND)raw65)))
					{
						key = (global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND)raw65;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND), raw65);
					}
					continue;
				}
				case 2:
				{
					value = source.ReadUInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.BATTLE_CONDITION_KIND, uint>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.MOB_DATA.MobDataAIParam> obj, ProtoBuf.ProtoWriter dest)
	{
		string key = obj.Key;
		if ((key != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		global::GriffonData.MOB_DATA.MobDataAIParam value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token66 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token66, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.MOB_DATA.MobDataAIParam> Read(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.MOB_DATA.MobDataAIParam> obj, ProtoBuf.ProtoReader source)
	{
		string key = obj.Key;
		global::GriffonData.MOB_DATA.MobDataAIParam value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					string text67 = source.ReadString();
					if ((text67 != null))
					{
						key = text67;
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token68 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.MOB_DATA.MobDataAIParam read68 = Read(value, source);
					if ((read68 != null))
					{
						value = read68;
					}
					ProtoBuf.ProtoReader.EndSubItem(token68, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.MOB_DATA.MobDataAIParam>(key, value);
	}
	private static void Write(global::Solleren.Griffon.Network.JOB_CATEGORY obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB_CATEGORY), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.JOB_CATEGORY Read(global::Solleren.Griffon.Network.JOB_CATEGORY obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.JOB_CATEGORY result = default(global::Solleren.Griffon.Network.JOB_CATEGORY);
		int raw69 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB_CATEGORY), (global::Solleren.Griffon.Network.JOB_CATEGORY)raw69)))
		{
			result = (global::Solleren.Griffon.Network.JOB_CATEGORY)raw69;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB_CATEGORY), raw69);
		}
		return result;
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.AllianceTableData> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.AllianceTableData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token70 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token70, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.AllianceTableData> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.AllianceTableData> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.AllianceTableData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token71 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.AllianceTableData read71 = Read(value, source);
					if ((read71 != null))
					{
						value = read71;
					}
					ProtoBuf.ProtoReader.EndSubItem(token71, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.AllianceTableData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ItemIconData> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.ItemIconData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token72 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token72, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ItemIconData> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ItemIconData> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.ItemIconData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token73 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.ItemIconData read73 = Read(value, source);
					if ((read73 != null))
					{
						value = read73;
					}
					ProtoBuf.ProtoReader.EndSubItem(token73, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ItemIconData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<uint, string> obj, ProtoBuf.ProtoWriter dest)
	{
		uint key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(key, dest);
		string value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(value, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<uint, string> Read(global::System.Collections.Generic.KeyValuePair<uint, string> obj, ProtoBuf.ProtoReader source)
	{
		uint key = obj.Key;
		string value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					string text74 = source.ReadString();
					if ((text74 != null))
					{
						value = text74;
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<uint, string>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.GuildRankInfo> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.GuildRankInfo value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token75 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token75, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.GuildRankInfo> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.GuildRankInfo> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.GuildRankInfo value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token76 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.GuildRankInfo read76 = Read(value, source);
					if ((read76 != null))
					{
						value = read76;
					}
					ProtoBuf.ProtoReader.EndSubItem(token76, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.GuildRankInfo>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.GuildStackedItemData> obj, ProtoBuf.ProtoWriter dest)
	{
		uint key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(key, dest);
		global::GriffonData.GuildStackedItemData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token77 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token77, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.GuildStackedItemData> Read(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.GuildStackedItemData> obj, ProtoBuf.ProtoReader source)
	{
		uint key = obj.Key;
		global::GriffonData.GuildStackedItemData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token78 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.GuildStackedItemData read78 = Read(value, source);
					if ((read78 != null))
					{
						value = read78;
					}
					ProtoBuf.ProtoReader.EndSubItem(token78, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.GuildStackedItemData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.AndroidBillingData> obj, ProtoBuf.ProtoWriter dest)
	{
		string key = obj.Key;
		if ((key != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		global::GriffonData.AndroidBillingData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token79 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write((global::GriffonData.BillingDataBase)value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token79, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.AndroidBillingData> Read(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.AndroidBillingData> obj, ProtoBuf.ProtoReader source)
	{
		string key = obj.Key;
		global::GriffonData.AndroidBillingData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					string text80 = source.ReadString();
					if ((text80 != null))
					{
						key = text80;
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token81 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.AndroidBillingData read81 = (global::GriffonData.AndroidBillingData)Read((global::GriffonData.BillingDataBase)value, source);
					if ((read81 != null))
					{
						value = read81;
					}
					ProtoBuf.ProtoReader.EndSubItem(token81, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.AndroidBillingData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.NaverBillingData> obj, ProtoBuf.ProtoWriter dest)
	{
		string key = obj.Key;
		if ((key != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		global::GriffonData.NaverBillingData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token82 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write((global::GriffonData.BillingDataBase)value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token82, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.NaverBillingData> Read(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.NaverBillingData> obj, ProtoBuf.ProtoReader source)
	{
		string key = obj.Key;
		global::GriffonData.NaverBillingData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					string text83 = source.ReadString();
					if ((text83 != null))
					{
						key = text83;
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token84 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.NaverBillingData read84 = (global::GriffonData.NaverBillingData)Read((global::GriffonData.BillingDataBase)value, source);
					if ((read84 != null))
					{
						value = read84;
					}
					ProtoBuf.ProtoReader.EndSubItem(token84, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.NaverBillingData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.IosBillingData> obj, ProtoBuf.ProtoWriter dest)
	{
		string key = obj.Key;
		if ((key != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		global::GriffonData.IosBillingData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token85 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write((global::GriffonData.BillingDataBase)value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token85, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.IosBillingData> Read(global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.IosBillingData> obj, ProtoBuf.ProtoReader source)
	{
		string key = obj.Key;
		global::GriffonData.IosBillingData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					string text86 = source.ReadString();
					if ((text86 != null))
					{
						key = text86;
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token87 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.IosBillingData read87 = (global::GriffonData.IosBillingData)Read((global::GriffonData.BillingDataBase)value, source);
					if ((read87 != null))
					{
						value = read87;
					}
					ProtoBuf.ProtoReader.EndSubItem(token87, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<string, global::GriffonData.IosBillingData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeContentTableInfoList> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.ExchangeContentTableInfoList value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token88 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token88, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeContentTableInfoList> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeContentTableInfoList> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.ExchangeContentTableInfoList value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token89 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.ExchangeContentTableInfoList read89 = Read(value, source);
					if ((read89 != null))
					{
						value = read89;
					}
					ProtoBuf.ProtoReader.EndSubItem(token89, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeContentTableInfoList>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.EquipmentItem> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.EquipmentItem value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token90 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token90, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.EquipmentItem> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.EquipmentItem> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.EquipmentItem value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token91 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.EquipmentItem read91 = Read(value, source);
					if ((read91 != null))
					{
						value = read91;
					}
					ProtoBuf.ProtoReader.EndSubItem(token91, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.EquipmentItem>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.StackItem> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.StackItem value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token92 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token92, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.StackItem> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.StackItem> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.StackItem value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token93 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.StackItem read93 = Read(value, source);
					if ((read93 != null))
					{
						value = read93;
					}
					ProtoBuf.ProtoReader.EndSubItem(token93, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.StackItem>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::ConditionAction, global::GriffonData.ConditionVisualData> obj, ProtoBuf.ProtoWriter dest)
	{
		global::ConditionAction key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::ConditionAction), key)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)key, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, key);
		}
		global::GriffonData.ConditionVisualData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token94 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token94, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<global::ConditionAction, global::GriffonData.ConditionVisualData> Read(global::System.Collections.Generic.KeyValuePair<global::ConditionAction, global::GriffonData.ConditionVisualData> obj, ProtoBuf.ProtoReader source)
	{
		global::ConditionAction key = obj.Key;
		global::GriffonData.ConditionVisualData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					int raw95 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::ConditionAction), (global::ConditionAction)raw95)))
					{
						key = (global::ConditionAction)raw95;
					}
					else
					{
						source.ThrowEnumException(typeof(global::ConditionAction), raw95);
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token96 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.ConditionVisualData read96 = Read(value, source);
					if ((read96 != null))
					{
						value = read96;
					}
					ProtoBuf.ProtoReader.EndSubItem(token96, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::ConditionAction, global::GriffonData.ConditionVisualData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData>> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData> value = obj.Value;
		if ((value != null))
		{
			foreach (global::GriffonData.CharacterDramaData item97 in value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token98 = ProtoBuf.ProtoWriter.StartSubItem(item97, dest);
				Write(item97, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token98, dest);
			}
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData>> Read(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData>> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData> value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData> existing99 = value;
					global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData> list99 = existing99;
					if ((list99 == null))
					{
						list99 = new global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData>();
					}
					int fieldNumber99 = source.FieldNumber;
					do
					{
						global::GriffonData.CharacterDramaData item99 = null;
						ProtoBuf.SubItemToken token100 = ProtoBuf.ProtoReader.StartSubItem(source);
						global::GriffonData.CharacterDramaData read100 = Read(item99, source);
						if ((read100 != null))
						{
							item99 = read100;
						}
						ProtoBuf.ProtoReader.EndSubItem(token100, source);
						list99.Add(item99);
					}
					while (source.TryReadFieldHeader(fieldNumber99));
					if (((object)existing99 != (object)list99))
					{
						value = list99;
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.CharacterDramaData>>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<uint, uint> obj, ProtoBuf.ProtoWriter dest)
	{
		uint key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(key, dest);
		uint value = obj.Value;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
	}
	private static global::System.Collections.Generic.KeyValuePair<uint, uint> Read(global::System.Collections.Generic.KeyValuePair<uint, uint> obj, ProtoBuf.ProtoReader source)
	{
		uint key = obj.Key;
		uint value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					value = source.ReadUInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<uint, uint>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData>> obj, ProtoBuf.ProtoWriter dest)
	{
		global::Solleren.Griffon.Network.RARITY key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), key)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)key, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, key);
		}
		global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData> value = obj.Value;
		if ((value != null))
		{
			foreach (global::GriffonData.PrefixLevelData item101 in value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token102 = ProtoBuf.ProtoWriter.StartSubItem(item101, dest);
				Write(item101, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token102, dest);
			}
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData>> Read(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData>> obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.RARITY key = obj.Key;
		global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData> value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					int raw103 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), (global::Solleren.Griffon.Network.RARITY)raw103)))
					{
						key = (global::Solleren.Griffon.Network.RARITY)raw103;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), raw103);
					}
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData> existing104 = value;
					global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData> list104 = existing104;
					if ((list104 == null))
					{
						list104 = new global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData>();
					}
					int fieldNumber104 = source.FieldNumber;
					do
					{
						global::GriffonData.PrefixLevelData item104 = null;
						ProtoBuf.SubItemToken token105 = ProtoBuf.ProtoReader.StartSubItem(source);
						global::GriffonData.PrefixLevelData read105 = Read(item104, source);
						if ((read105 != null))
						{
							item104 = read105;
						}
						ProtoBuf.ProtoReader.EndSubItem(token105, source);
						list104.Add(item104);
					}
					while (source.TryReadFieldHeader(fieldNumber104));
					if (((object)existing104 != (object)list104))
					{
						value = list104;
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.PrefixLevelData>>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::GriffonData.RarityTableInfo> obj, ProtoBuf.ProtoWriter dest)
	{
		global::Solleren.Griffon.Network.RARITY key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), key)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)key, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, key);
		}
		global::GriffonData.RarityTableInfo value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token106 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token106, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::GriffonData.RarityTableInfo> Read(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::GriffonData.RarityTableInfo> obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.RARITY key = obj.Key;
		global::GriffonData.RarityTableInfo value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					int raw107 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), (global::Solleren.Griffon.Network.RARITY)raw107)))
					{
						key = (global::Solleren.Griffon.Network.RARITY)raw107;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), raw107);
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token108 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.RarityTableInfo read108 = Read(value, source);
					if ((read108 != null))
					{
						value = read108;
					}
					ProtoBuf.ProtoReader.EndSubItem(token108, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::GriffonData.RarityTableInfo>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<uint, global::System.Collections.Generic.Dictionary<uint, string>> obj, ProtoBuf.ProtoWriter dest)
	{
		uint key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(key, dest);
		global::System.Collections.Generic.Dictionary<uint, string> value = obj.Value;
		if ((value != null))
		{
			foreach (global::System.Collections.Generic.KeyValuePair<uint, string> item109 in value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token110 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
				Write(item109, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token110, dest);
			}
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<uint, global::System.Collections.Generic.Dictionary<uint, string>> Read(global::System.Collections.Generic.KeyValuePair<uint, global::System.Collections.Generic.Dictionary<uint, string>> obj, ProtoBuf.ProtoReader source)
	{
		uint key = obj.Key;
		global::System.Collections.Generic.Dictionary<uint, string> value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.Dictionary<uint, string> table111 = value;
					global::System.Collections.Generic.Dictionary<uint, string> existing111 = table111;
					if ((table111 == null))
					{
						table111 = new global::System.Collections.Generic.Dictionary<uint, string>();
					}
					int fieldNumber111 = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token111 = ProtoBuf.ProtoReader.StartSubItem(source);
						global::System.Collections.Generic.KeyValuePair<uint, string> pair111 = Read(default(global::System.Collections.Generic.KeyValuePair<uint, string>), source);
						ProtoBuf.ProtoReader.EndSubItem(token111, source);
						table111.Add(pair111.Key, pair111.Value);
					}
					while (source.TryReadFieldHeader(fieldNumber111));
					if ((existing111 != table111))
					{
						value = table111;
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<uint, global::System.Collections.Generic.Dictionary<uint, string>>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeData> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.ExchangeData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token112 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token112, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeData> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeData> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.ExchangeData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token113 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.ExchangeData read113 = Read(value, source);
					if ((read113 != null))
					{
						value = read113;
					}
					ProtoBuf.ProtoReader.EndSubItem(token113, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ExchangeData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData>> obj, ProtoBuf.ProtoWriter dest)
	{
		global::Solleren.Griffon.Network.RARITY key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), key)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)key, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, key);
		}
		global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData> value = obj.Value;
		if ((value != null))
		{
			foreach (global::GriffonData.EnhanceLevelData item114 in value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token115 = ProtoBuf.ProtoWriter.StartSubItem(item114, dest);
				Write(item114, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token115, dest);
			}
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData>> Read(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData>> obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.RARITY key = obj.Key;
		global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData> value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					int raw116 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.RARITY), (global::Solleren.Griffon.Network.RARITY)raw116)))
					{
						key = (global::Solleren.Griffon.Network.RARITY)raw116;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.RARITY), raw116);
					}
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData> existing117 = value;
					global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData> list117 = existing117;
					if ((list117 == null))
					{
						list117 = new global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData>();
					}
					int fieldNumber117 = source.FieldNumber;
					do
					{
						global::GriffonData.EnhanceLevelData item117 = null;
						ProtoBuf.SubItemToken token118 = ProtoBuf.ProtoReader.StartSubItem(source);
						global::GriffonData.EnhanceLevelData read118 = Read(item117, source);
						if ((read118 != null))
						{
							item117 = read118;
						}
						ProtoBuf.ProtoReader.EndSubItem(token118, source);
						list117.Add(item117);
					}
					while (source.TryReadFieldHeader(fieldNumber117));
					if (((object)existing117 != (object)list117))
					{
						value = list117;
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.RARITY, global::System.Collections.Generic.List<global::GriffonData.EnhanceLevelData>>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.LotteryData> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.LotteryData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token119 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token119, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.LotteryData> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.LotteryData> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.LotteryData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token120 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.LotteryData read120 = Read(value, source);
					if ((read120 != null))
					{
						value = read120;
					}
					ProtoBuf.ProtoReader.EndSubItem(token120, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.LotteryData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ShopItemInfo> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.ShopItemInfo value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token121 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token121, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ShopItemInfo> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ShopItemInfo> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.ShopItemInfo value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token122 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.ShopItemInfo read122 = Read(value, source);
					if ((read122 != null))
					{
						value = read122;
					}
					ProtoBuf.ProtoReader.EndSubItem(token122, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.ShopItemInfo>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.UserRankInfo> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.UserRankInfo value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token123 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token123, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.UserRankInfo> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.UserRankInfo> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.UserRankInfo value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token124 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.UserRankInfo read124 = Read(value, source);
					if ((read124 != null))
					{
						value = read124;
					}
					ProtoBuf.ProtoReader.EndSubItem(token124, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.UserRankInfo>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<long, global::GriffonData.SKILL_DATA> obj, ProtoBuf.ProtoWriter dest)
	{
		long key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(key, dest);
		global::GriffonData.SKILL_DATA value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token125 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token125, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<long, global::GriffonData.SKILL_DATA> Read(global::System.Collections.Generic.KeyValuePair<long, global::GriffonData.SKILL_DATA> obj, ProtoBuf.ProtoReader source)
	{
		long key = obj.Key;
		global::GriffonData.SKILL_DATA value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt64();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token126 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.SKILL_DATA read126 = Read(value, source);
					if ((read126 != null))
					{
						value = read126;
					}
					ProtoBuf.ProtoReader.EndSubItem(token126, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<long, global::GriffonData.SKILL_DATA>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.SKILL_ACTION_DATA> obj, ProtoBuf.ProtoWriter dest)
	{
		uint key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(key, dest);
		global::GriffonData.SKILL_ACTION_DATA value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token127 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token127, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.SKILL_ACTION_DATA> Read(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.SKILL_ACTION_DATA> obj, ProtoBuf.ProtoReader source)
	{
		uint key = obj.Key;
		global::GriffonData.SKILL_ACTION_DATA value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token128 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.SKILL_ACTION_DATA read128 = Read(value, source);
					if ((read128 != null))
					{
						value = read128;
					}
					ProtoBuf.ProtoReader.EndSubItem(token128, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.SKILL_ACTION_DATA>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.ConditionData> obj, ProtoBuf.ProtoWriter dest)
	{
		uint key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(key, dest);
		global::GriffonData.ConditionData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token129 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token129, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.ConditionData> Read(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.ConditionData> obj, ProtoBuf.ProtoReader source)
	{
		uint key = obj.Key;
		global::GriffonData.ConditionData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token130 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.ConditionData read130 = Read(value, source);
					if ((read130 != null))
					{
						value = read130;
					}
					ProtoBuf.ProtoReader.EndSubItem(token130, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.ConditionData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData>> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData> value = obj.Value;
		if ((value != null))
		{
			foreach (global::GriffonData.LotteryLineupData item131 in value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token132 = ProtoBuf.ProtoWriter.StartSubItem(item131, dest);
				Write(item131, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token132, dest);
			}
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData>> Read(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData>> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData> value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData> existing133 = value;
					global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData> list133 = existing133;
					if ((list133 == null))
					{
						list133 = new global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData>();
					}
					int fieldNumber133 = source.FieldNumber;
					do
					{
						global::GriffonData.LotteryLineupData item133 = null;
						ProtoBuf.SubItemToken token134 = ProtoBuf.ProtoReader.StartSubItem(source);
						global::GriffonData.LotteryLineupData read134 = Read(item133, source);
						if ((read134 != null))
						{
							item133 = read134;
						}
						ProtoBuf.ProtoReader.EndSubItem(token134, source);
						list133.Add(item133);
					}
					while (source.TryReadFieldHeader(fieldNumber133));
					if (((object)existing133 != (object)list133))
					{
						value = list133;
					}
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.List<global::GriffonData.LotteryLineupData>>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobInfo> obj, ProtoBuf.ProtoWriter dest)
	{
		global::Solleren.Griffon.Network.JOB key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), key)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)key, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, key);
		}
		global::GriffonData.JobInfo value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token135 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token135, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobInfo> Read(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobInfo> obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.JOB key = obj.Key;
		global::GriffonData.JobInfo value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					int raw136 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), (global::Solleren.Griffon.Network.JOB)raw136)))
					{
						key = (global::Solleren.Griffon.Network.JOB)raw136;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB), raw136);
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token137 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.JobInfo read137 = Read(value, source);
					if ((read137 != null))
					{
						value = read137;
					}
					ProtoBuf.ProtoReader.EndSubItem(token137, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobInfo>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.MOB_DATA> obj, ProtoBuf.ProtoWriter dest)
	{
		uint key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(key, dest);
		global::GriffonData.MOB_DATA value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token138 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token138, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.MOB_DATA> Read(global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.MOB_DATA> obj, ProtoBuf.ProtoReader source)
	{
		uint key = obj.Key;
		global::GriffonData.MOB_DATA value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadUInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token139 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.MOB_DATA read139 = Read(value, source);
					if ((read139 != null))
					{
						value = read139;
					}
					ProtoBuf.ProtoReader.EndSubItem(token139, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<uint, global::GriffonData.MOB_DATA>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::GriffonData.QuestAreaIdentifier, global::GriffonData.SharedMonsterDamageRewardTableAreaInfo> obj, ProtoBuf.ProtoWriter dest)
	{
		global::GriffonData.QuestAreaIdentifier key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token140 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(key, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token140, dest);
		global::GriffonData.SharedMonsterDamageRewardTableAreaInfo value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token141 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token141, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<global::GriffonData.QuestAreaIdentifier, global::GriffonData.SharedMonsterDamageRewardTableAreaInfo> Read(global::System.Collections.Generic.KeyValuePair<global::GriffonData.QuestAreaIdentifier, global::GriffonData.SharedMonsterDamageRewardTableAreaInfo> obj, ProtoBuf.ProtoReader source)
	{
		global::GriffonData.QuestAreaIdentifier key = obj.Key;
		global::GriffonData.SharedMonsterDamageRewardTableAreaInfo value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					ProtoBuf.SubItemToken token142 = ProtoBuf.ProtoReader.StartSubItem(source);
					key = Read(key, source);
					ProtoBuf.ProtoReader.EndSubItem(token142, source);
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token143 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.SharedMonsterDamageRewardTableAreaInfo read143 = Read(value, source);
					if ((read143 != null))
					{
						value = read143;
					}
					ProtoBuf.ProtoReader.EndSubItem(token143, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::GriffonData.QuestAreaIdentifier, global::GriffonData.SharedMonsterDamageRewardTableAreaInfo>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobData> obj, ProtoBuf.ProtoWriter dest)
	{
		global::Solleren.Griffon.Network.JOB key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), key)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)key, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, key);
		}
		global::GriffonData.JobData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token144 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token144, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobData> Read(global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobData> obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.JOB key = obj.Key;
		global::GriffonData.JobData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					int raw145 = source.ReadInt32();
					if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.JOB), (global::Solleren.Griffon.Network.JOB)raw145)))
					{
						key = (global::Solleren.Griffon.Network.JOB)raw145;
					}
					else
					{
						source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.JOB), raw145);
					}
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token146 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.JobData read146 = Read(value, source);
					if ((read146 != null))
					{
						value = read146;
					}
					ProtoBuf.ProtoReader.EndSubItem(token146, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<global::Solleren.Griffon.Network.JOB, global::GriffonData.JobData>(key, value);
	}
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.TalkNpcTableData> obj, ProtoBuf.ProtoWriter dest)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(key, dest);
		global::GriffonData.TalkNpcTableData value = obj.Value;
		if ((value != null))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token147 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token147, dest);
		}
	}
	private static global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.TalkNpcTableData> Read(global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.TalkNpcTableData> obj, ProtoBuf.ProtoReader source)
	{
		int key = obj.Key;
		global::GriffonData.TalkNpcTableData value = obj.Value;
		int field;
		while (((field = source.ReadFieldHeader()) > 0))
		{
			switch (field)
			{
				case 1:
				{
					key = source.ReadInt32();
					continue;
				}
				case 2:
				{
					ProtoBuf.SubItemToken token148 = ProtoBuf.ProtoReader.StartSubItem(source);
					global::GriffonData.TalkNpcTableData read148 = Read(value, source);
					if ((read148 != null))
					{
						value = read148;
					}
					ProtoBuf.ProtoReader.EndSubItem(token148, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::GriffonData.TalkNpcTableData>(key, value);
	}
	private static void Write(global::Solleren.Griffon.Network.AVATAR_PART obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.AVATAR_PART), obj)))
		{
			ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest);
		}
		else
		{
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}
	private static global::Solleren.Griffon.Network.AVATAR_PART Read(global::Solleren.Griffon.Network.AVATAR_PART obj, ProtoBuf.ProtoReader source)
	{
		global::Solleren.Griffon.Network.AVATAR_PART result = default(global::Solleren.Griffon.Network.AVATAR_PART);
		int raw149 = source.ReadInt32();
		if ((global::System.Enum.IsDefined(typeof(global::Solleren.Griffon.Network.AVATAR_PART), (global::Solleren.Griffon.Network.AVATAR_PART)raw149)))
		{
			result = (global::Solleren.Griffon.Network.AVATAR_PART)raw149;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Solleren.Griffon.Network.AVATAR_PART), raw149);
		}
		return result;
	}
}
