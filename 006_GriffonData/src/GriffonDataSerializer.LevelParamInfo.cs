/*
 * Turns GriffonData level and job records into protobuf-net wire data and back. Each Read method
 * loops over field headers and creates its object only when the first field arrives or the message
 * ends, registering it with the reader through NoteObject. Unknown field numbers are skipped.
 * JobInfo writes each LevelParamInfo in Params as its own length-prefixed field-1 sub-message and
 * writes MaxLevel as field 2. JobInfo's Read calls the LevelParamInfo Read for each field-1
 * sub-message and adds the results to Params.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using GriffonData;

public sealed partial class GriffonDataSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Maps field numbers 1 to 15 onto LevelParamInfo fields, reading level, the stats, skillPoint
	/// and skillSlot as Int16 and the experience, HP, evaluation and support values as Int32. A
	/// caller may pass an existing instance to fill; null makes the method create one.
	/// </summary>
	private static global::GriffonData.LevelParamInfo Read(global::GriffonData.LevelParamInfo instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns zero at the end of the current message or sub-item, and that
		// ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// Every case repeats this lazy creation, so the object exists before its first
				// field is set, whichever field number comes first.
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.level = num2 = source.ReadInt16();
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				int num3;
				instance.needExp = num3 = source.ReadInt32();
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				int num3;
				instance.totalExp = num3 = source.ReadInt32();
				break;
			}
			case 4:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				int num3;
				instance.maxHp = num3 = source.ReadInt32();
				break;
			}
			case 5:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.strength = num2 = source.ReadInt16();
				break;
			}
			case 6:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.magicAttack = num2 = source.ReadInt16();
				break;
			}
			case 7:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.vitality = num2 = source.ReadInt16();
				break;
			}
			case 8:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.magicDefense = num2 = source.ReadInt16();
				break;
			}
			case 9:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.dexterity = num2 = source.ReadInt16();
				break;
			}
			case 10:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.agility = num2 = source.ReadInt16();
				break;
			}
			case 11:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.intelligence = num2 = source.ReadInt16();
				break;
			}
			case 12:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.skillPoint = num2 = source.ReadInt16();
				break;
			}
			case 13:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				short num2;
				instance.skillSlot = num2 = source.ReadInt16();
				break;
			}
			case 14:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				int num3;
				instance.battleEvaluationConstant = num3 = source.ReadInt32();
				break;
			}
			case 15:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				int num3;
				instance.supportSlots = num3 = source.ReadInt32();
				break;
			}
			// Skipping the payload of an unknown field keeps the reader aligned, so later known
			// fields are still read. The skipped data is not stored on the instance.
			default:
			{
				if (instance == null)
				{
					object obj8;
					instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				source.SkipField();
				break;
			}
			}
		}
		// An empty message never enters a case, so this still returns a new instance with its
		// default field values rather than null.
		if (instance == null)
		{
			object obj8;
			instance = (global::GriffonData.LevelParamInfo)(obj8 = new global::GriffonData.LevelParamInfo());
			global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
		}
		return instance;
	}

	/// <summary>
	/// Requires exactly JobInfo: any subclass instance makes ThrowUnexpectedSubtype throw before
	/// anything is written.
	/// </summary>
	private static void Write(global::GriffonData.JobInfo instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::GriffonData.JobInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GriffonData.JobInfo), instance.GetType());
		}
		List<global::GriffonData.LevelParamInfo> @params = instance.Params;
		// A null Params list writes no field 1 at all, and an empty list writes nothing either, so
		// the two look the same on the wire.
		if (@params != null)
		{
			List<global::GriffonData.LevelParamInfo>.Enumerator enumerator = @params.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::GriffonData.LevelParamInfo current = enumerator.Current;
				// WireType.String marks a length-delimited payload. StartSubItem and EndSubItem
				// bracket the nested write so its length can be recorded. For example, three
				// params produce three separate field-1 records, in list order.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				global::GriffonDataSerializer.Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int maxLevel = instance.MaxLevel;
		// A zero MaxLevel is omitted. Reading it back then leaves MaxLevel at whatever value the
		// JobInfo constructor sets.
		if (maxLevel != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxLevel, dest);
		}
	}

	/// <summary>
	/// Reads field 1 as repeated LevelParamInfo sub-messages and field 2 as MaxLevel. Other fields
	/// are skipped.
	/// </summary>
	private static global::GriffonData.JobInfo Read(global::GriffonData.JobInfo instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					object obj3;
					instance = (global::GriffonData.JobInfo)(obj3 = new global::GriffonData.JobInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
				}
				// The current list is kept in list so that, after reading, the code can tell
				// whether it appended to the existing list or made a new one.
				List<global::GriffonData.LevelParamInfo> @params = instance.Params;
				List<global::GriffonData.LevelParamInfo> list = @params;
				if (@params == null)
				{
					@params = new List<global::GriffonData.LevelParamInfo>();
				}
				// The field number is captured so that TryReadFieldHeader can consume each
				// following header with the same number. This reads a run of consecutive entries
				// in one pass.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<global::GriffonData.LevelParamInfo> list2 = @params;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read create a fresh LevelParamInfo for every
					// element, even if it is empty.
					global::GriffonData.LevelParamInfo item = global::GriffonDataSerializer.Read(default(global::GriffonData.LevelParamInfo), source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// If the existing list was appended to in place, no assignment is needed. Only a
				// newly made list is assigned to Params. For example, with Params null and two
				// entries on the wire, a new two-element list is assigned. With an existing
				// one-element list, that same list grows to three elements.
				@params = ((list == @params) ? null : @params);
				if (@params != null)
				{
					instance.Params = @params;
				}
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					object obj3;
					instance = (global::GriffonData.JobInfo)(obj3 = new global::GriffonData.JobInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
				}
				int num2;
				// A later field 2 in the same message overwrites an earlier one, so the last value
				// read wins.
				instance.MaxLevel = num2 = source.ReadInt32();
				break;
			}
			default:
			{
				if (instance == null)
				{
					object obj3;
					instance = (global::GriffonData.JobInfo)(obj3 = new global::GriffonData.JobInfo());
					global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
				}
				source.SkipField();
				break;
			}
			}
		}
		// As with LevelParamInfo, a JobInfo message with no fields still yields a new object
		// instead of null.
		if (instance == null)
		{
			object obj3;
			instance = (global::GriffonData.JobInfo)(obj3 = new global::GriffonData.JobInfo());
			global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
		}
		return instance;
	}

}
