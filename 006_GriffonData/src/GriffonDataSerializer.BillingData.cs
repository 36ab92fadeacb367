/*
 * Serializes billing records, attribute resistance ranges and battle parameter limits to and from
 * the protobuf wire format through protobuf-net's ProtoWriter and ProtoReader. Writers emit a
 * field only when it differs from its default: a non-null string, a non-zero number, a true bool
 * or a present nullable. Readers loop over field headers, assign the fields they recognise and
 * skip the rest. A billing subtype travels as a nested message under field 100, 101 or 102,
 * written ahead of the base fields so that a reader can switch to the right subtype instance
 * before any base field arrives.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GriffonDataSerializer : TypeModel {
	#region Writers
	/// <summary>
	/// Writes the subtype part first as a length-prefixed sub-message, then base fields 1 to 11 at
	/// the outer level, so both parts share one message.
	/// </summary>
	private static void Write(GriffonData.BillingDataBase a, ProtoWriter b) {
		GriffonData.IosBillingData iosBillingData = a as GriffonData.IosBillingData;
		GriffonData.AndroidBillingData androidBillingData = a as GriffonData.AndroidBillingData;
		GriffonData.NaverBillingData naverBillingData = a as GriffonData.NaverBillingData;
		// The three `is` checks are exclusive branches; a subtype of one of these classes is
		// caught here and passed on to that class's writer.
		if (a is GriffonData.IosBillingData) {
			ProtoWriter.WriteFieldHeader(100, WireType.String, b);
			// StartSubItem reserves a length prefix that EndSubItem fills in, so every token must
			// be closed, in order, before the next outer field is written.
			SubItemToken token = ProtoWriter.StartSubItem(null, b);
			Write(iosBillingData, b);
			ProtoWriter.EndSubItem(token, b);
		} else if (a is GriffonData.AndroidBillingData) {
			ProtoWriter.WriteFieldHeader(101, WireType.String, b);
			SubItemToken token2 = ProtoWriter.StartSubItem(null, b);
			Write(androidBillingData, b);
			ProtoWriter.EndSubItem(token2, b);
		} else if (a is GriffonData.NaverBillingData) {
			ProtoWriter.WriteFieldHeader(102, WireType.String, b);
			SubItemToken token3 = ProtoWriter.StartSubItem(null, b);
			Write(naverBillingData, b);
			ProtoWriter.EndSubItem(token3, b);
		} else if (a.GetType() != typeof(GriffonData.BillingDataBase)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.BillingDataBase), a.GetType());
		}
		// A null string is omitted entirely, so on reading the field keeps whatever value the
		// target instance already has.
		if (a.product_id != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(a.product_id, b);
		}
		if (a.product_name != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(a.product_name, b);
		}
		int cp = a.cp;
		if (cp != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(cp, b);
		}
		float price = a.price;
		// Zero is not written; since -0f == 0f is true, negative zero is dropped as well, while
		// NaN compares unequal to 0 and is written.
		if (price != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(price, b);
		}
		bool available = a.available;
		if (available) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteBoolean(available, b);
		}
		int item_code = a.item_code;
		if (item_code != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(item_code, b);
		}
		int stacked_item_code = a.stacked_item_code;
		if (stacked_item_code != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(stacked_item_code, b);
		}
		int stacked_item_count = a.stacked_item_count;
		if (stacked_item_count != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteInt32(stacked_item_count, b);
		}
		int diamond = a.diamond;
		if (diamond != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteInt32(diamond, b);
		}
		if (a.comment != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, b);
			ProtoWriter.WriteString(a.comment, b);
		}
		int bonus_cp = a.bonus_cp;
		if (bonus_cp != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoWriter.WriteInt32(bonus_cp, b);
		}
	}

	private static void Write(GriffonData.NaverBillingData a, ProtoWriter b) {
		// Only the exact type is accepted; a further-derived object would lose its extra fields,
		// so it throws instead.
		if (a.GetType() != typeof(GriffonData.NaverBillingData)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.NaverBillingData), a.GetType());
		}
		// Field numbers here belong to the nested message under 102 and do not clash with base
		// field 1.
		int region = a.region;
		if (region != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(region, b);
		}
	}

	private static void Write(GriffonData.IosBillingData a, ProtoWriter b) {
		if (a.GetType() != typeof(GriffonData.IosBillingData)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.IosBillingData), a.GetType());
		}
		// Fields 1 to 3 are numbered inside the sub-message under field 100, separately from the
		// base message.
		if (a.display_name != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(a.display_name, b);
		}
		if (a.price_tier != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(a.price_tier, b);
		}
		int region = a.region;
		if (region != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(region, b);
		}
	}

	private static void Write(GriffonData.AttributeResistanceData a, ProtoWriter b) {
		if (a.GetType() != typeof(GriffonData.AttributeResistanceData)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.AttributeResistanceData), a.GetType());
		}
		// Arrays are written unpacked, one header per element, so null and empty arrays produce
		// the same output: nothing.
		if (a.min != null) {
			int[] min = a.min;
			for (int i = 0; i < min.Length; i++) {
				int minValue = min[i];
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(minValue, b);
			}
		}
		if (a.max != null) {
			int[] max = a.max;
			for (int j = 0; j < max.Length; j++) {
				int maxValue = max[j];
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(maxValue, b);
			}
		}
		// Each float is written as Fixed32, four bytes apiece, with its own header.
		if (a.addRate != null) {
			float[] addRate = a.addRate;
			for (int k = 0; k < addRate.Length; k++) {
				float rateValue = addRate[k];
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
				ProtoWriter.WriteSingle(rateValue, b);
			}
		}
	}

	private static void Write(GriffonData.BattleParameterLimitData a, ProtoWriter b) {
		if (a.GetType() != typeof(GriffonData.BattleParameterLimitData)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GriffonData.BattleParameterLimitData), a.GetType());
		}
		GriffonData.BattleParameterLimitData rec = a;
		JOB? job = rec.job;
		// A null job writes nothing. Only the twelve values 100 to 103, 200 to 203 and 300 to 303
		// are written; any other JOB value reaches ThrowEnumException.
		if (job.HasValue) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			JOB valueOrDefault = job.GetValueOrDefault();
			int jobValue = (int)valueOrDefault;
			switch (jobValue) {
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
				ProtoWriter.WriteInt32(jobValue, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, valueOrDefault);
				break;
			}
		}
		// rank is unsigned and goes through WriteUInt32; zero is omitted like the other numeric
		// fields.
		uint rank = rec.rank;
		if (rank != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteUInt32(rank, b);
		}
		// Fields 3 to 22 follow the same rule: a zero value writes no header, so an all-zero
		// record serializes to just the job field or to nothing.
		int maxhp = rec.maxhp;
		if (maxhp != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(maxhp, b);
		}
		int strength = rec.strength;
		if (strength != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(strength, b);
		}
		int m_attack = rec.m_attack;
		if (m_attack != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(m_attack, b);
		}
		int vitality = rec.vitality;
		if (vitality != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(vitality, b);
		}
		int m_defence = rec.m_defence;
		if (m_defence != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(m_defence, b);
		}
		int dexterity = rec.dexterity;
		if (dexterity != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteInt32(dexterity, b);
		}
		int agility = rec.agility;
		if (agility != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteInt32(agility, b);
		}
		int intelligence = rec.intelligence;
		if (intelligence != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoWriter.WriteInt32(intelligence, b);
		}
		int main_atk = rec.main_atk;
		if (main_atk != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoWriter.WriteInt32(main_atk, b);
		}
		int main_matk = rec.main_matk;
		if (main_matk != 0) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
			ProtoWriter.WriteInt32(main_matk, b);
		}
		int main_def = rec.main_def;
		if (main_def != 0) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
			ProtoWriter.WriteInt32(main_def, b);
		}
		int main_mdef = rec.main_mdef;
		if (main_mdef != 0) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
			ProtoWriter.WriteInt32(main_mdef, b);
		}
		int main_hit = rec.main_hit;
		if (main_hit != 0) {
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
			ProtoWriter.WriteInt32(main_hit, b);
		}
		int main_avoid = rec.main_avoid;
		if (main_avoid != 0) {
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
			ProtoWriter.WriteInt32(main_avoid, b);
		}
		int sub_atk = rec.sub_atk;
		if (sub_atk != 0) {
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
			ProtoWriter.WriteInt32(sub_atk, b);
		}
		int sub_matk = rec.sub_matk;
		if (sub_matk != 0) {
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
			ProtoWriter.WriteInt32(sub_matk, b);
		}
		int sub_def = rec.sub_def;
		if (sub_def != 0) {
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, b);
			ProtoWriter.WriteInt32(sub_def, b);
		}
		int sub_mdef = rec.sub_mdef;
		if (sub_mdef != 0) {
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, b);
			ProtoWriter.WriteInt32(sub_mdef, b);
		}
		int sub_hit = rec.sub_hit;
		if (sub_hit != 0) {
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, b);
			ProtoWriter.WriteInt32(sub_hit, b);
		}
		int sub_avoid = rec.sub_avoid;
		if (sub_avoid != 0) {
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
			ProtoWriter.WriteInt32(sub_avoid, b);
		}
	}
	#endregion

	#region Readers
	/// <summary>
	/// Base fields need an existing instance, and a null a throws on any of them. A null a is
	/// acceptable only if a subtype field (100 to 102) comes first and creates the object, which
	/// the writer's ordering guarantees.
	/// </summary>
	private static GriffonData.BillingDataBase Read(GriffonData.BillingDataBase a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				a.product_id = b.ReadString();
				break;
			case 2:
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				a.product_name = b.ReadString();
				break;
			case 3: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				int cp = b.ReadInt32();
				a.cp = cp;
				break;
			}
			case 4: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				float price = b.ReadSingle();
				a.price = price;
				break;
			}
			case 5: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				bool available = b.ReadBoolean();
				a.available = available;
				break;
			}
			case 6: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				int item_code3 = b.ReadInt32();
				a.item_code = item_code3;
				break;
			}
			case 7: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				int item_code2 = b.ReadInt32();
				a.stacked_item_code = item_code2;
				break;
			}
			case 8: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				int item_code = b.ReadInt32();
				a.stacked_item_count = item_code;
				break;
			}
			case 9: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				int item_code5 = b.ReadInt32();
				a.diamond = item_code5;
				break;
			}
			case 10:
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				a.comment = b.ReadString();
				break;
			case 11: {
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				int item_code4 = b.ReadInt32();
				a.bonus_cp = item_code4;
				break;
			}
			case 100: {
				// If the current object is not yet this subtype, a new subtype instance is created
				// and ProtoReader.Merge carries the existing object's values into it, so base
				// fields read earlier survive the switch.
				if (a != null && !(a is GriffonData.IosBillingData)) {
					GriffonData.IosBillingData created = new GriffonData.IosBillingData();
					ProtoReader.NoteObject(created, b);
					a = (GriffonData.BillingDataBase)ProtoReader.Merge(b, a, created);
				}
				// When a was null the cast yields null and the subtype reader constructs the
				// instance itself; otherwise a is now guaranteed to be this subtype.
				GriffonData.IosBillingData iosBillingData = (GriffonData.IosBillingData)a;
				SubItemToken token = ProtoReader.StartSubItem(b);
				// Assigning the result back to a means later base fields are written onto the
				// subtype instance, not onto the discarded original.
				a = Read(iosBillingData, b);
				ProtoReader.EndSubItem(token, b);
				break;
			}
			case 101: {
				if (a != null && !(a is GriffonData.AndroidBillingData)) {
					GriffonData.AndroidBillingData created = new GriffonData.AndroidBillingData();
					ProtoReader.NoteObject(created, b);
					a = (GriffonData.BillingDataBase)ProtoReader.Merge(b, a, created);
				}
				GriffonData.AndroidBillingData androidBillingData = (GriffonData.AndroidBillingData)a;
				SubItemToken token = ProtoReader.StartSubItem(b);
				a = Read(androidBillingData, b);
				ProtoReader.EndSubItem(token, b);
				break;
			}
			case 102: {
				if (a != null && !(a is GriffonData.NaverBillingData)) {
					GriffonData.NaverBillingData created = new GriffonData.NaverBillingData();
					ProtoReader.NoteObject(created, b);
					a = (GriffonData.BillingDataBase)ProtoReader.Merge(b, a, created);
				}
				GriffonData.NaverBillingData naverBillingData = (GriffonData.NaverBillingData)a;
				SubItemToken token = ProtoReader.StartSubItem(b);
				a = Read(naverBillingData, b);
				ProtoReader.EndSubItem(token, b);
				break;
			}
			// Unknown field numbers are skipped for forward compatibility, but they still require
			// an instance to exist.
			default:
				if (a == null) {
					TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
				}
				b.SkipField();
				break;
			}
		}
		// An empty message with no supplied instance cannot yield a BillingDataBase and throws.
		if (a == null) {
			TypeModel.ThrowCannotCreateInstance(typeof(GriffonData.BillingDataBase));
		}
		return a;
	}

	/// <summary>
	/// The instance is created lazily, either on the first field or at the end, so an empty
	/// sub-message still returns a fresh object with region 0. NoteObject registers each new object
	/// with the reader.
	/// </summary>
	private static GriffonData.NaverBillingData Read(GriffonData.NaverBillingData a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			// Anything other than field 1 is skipped, but an instance is created first, so the
			// return value is never null.
			if (num != 1) {
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.NaverBillingData(), b);
				}
				b.SkipField();
				continue;
			}
			if (a == null) {
				ProtoReader.NoteObject(a = new GriffonData.NaverBillingData(), b);
			}
			int region = b.ReadInt32();
			a.region = region;
		}
		if (a == null) {
			ProtoReader.NoteObject(a = new GriffonData.NaverBillingData(), b);
		}
		return a;
	}

	/// <summary>
	/// Same lazy-creation pattern as the Naver reader: a supplied instance is updated in place,
	/// otherwise a new one is made on the first field or when the message ends empty.
	/// </summary>
	private static GriffonData.IosBillingData Read(GriffonData.IosBillingData a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.IosBillingData(), b);
				}
				a.display_name = b.ReadString();
				break;
			case 2:
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.IosBillingData(), b);
				}
				a.price_tier = b.ReadString();
				break;
			case 3:
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.IosBillingData(), b);
				}
				a.region = b.ReadInt32();
				break;
			default:
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.IosBillingData(), b);
				}
				b.SkipField();
				break;
			}
		}
		if (a == null) {
			ProtoReader.NoteObject(a = new GriffonData.IosBillingData(), b);
		}
		return a;
	}

	private static GriffonData.AttributeResistanceData Read(GriffonData.AttributeResistanceData a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.AttributeResistanceData(), b);
				}
				// Repeated fields accept both encodings. A length-delimited block
				// (WireType.String) is read as packed varints, and anything else as a run of
				// unpacked entries.
				int[] existing = a.min;
				List<int> values = new List<int>();
				if (b.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b)) {
						values.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token, b);
				} else {
					// TryReadFieldHeader consumes the next header only if it has the same field
					// number, so a run such as 1,1,1,2 collects three values and leaves field 2
					// for the outer loop.
					int fieldNumber = b.FieldNumber;
					do {
						values.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
				// Incoming values are appended to any existing array, not substituted for it. For
				// example, existing [5,6] plus incoming [7] yields [5,6,7]; with no existing array
				// the result is just [7].
				int length = (existing != null) ? existing.Length : 0;
				int[] merged = new int[length + values.Count];
				if (length != 0) {
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, length);
				a.min = merged;
				break;
			}
			case 2: {
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.AttributeResistanceData(), b);
				}
				// Identical to the min case, but for field 2, and the merged array replaces max.
				int[] existing = a.max;
				List<int> values = new List<int>();
				if (b.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b)) {
						values.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token, b);
				} else {
					int fieldNumber = b.FieldNumber;
					do {
						values.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
				int length = (existing != null) ? existing.Length : 0;
				int[] merged = new int[length + values.Count];
				if (length != 0) {
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, length);
				a.max = merged;
				break;
			}
			case 3: {
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.AttributeResistanceData(), b);
				}
				// Floats are read as Fixed32 in both the packed and the unpacked form, matching
				// what the writer emits.
				float[] existing = a.addRate;
				List<float> values = new List<float>();
				if (b.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Fixed32, b)) {
						values.Add(b.ReadSingle());
					}
					ProtoReader.EndSubItem(token, b);
				} else {
					int fieldNumber = b.FieldNumber;
					do {
						values.Add(b.ReadSingle());
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
				int length = (existing != null) ? existing.Length : 0;
				float[] merged = new float[length + values.Count];
				if (length != 0) {
					existing.CopyTo(merged, 0);
				}
				values.CopyTo(merged, length);
				a.addRate = merged;
				break;
			}
			default:
				if (a == null) {
					ProtoReader.NoteObject(a = new GriffonData.AttributeResistanceData(), b);
				}
				b.SkipField();
				break;
			}
		}
		// An empty message still yields an instance whose arrays are left as the constructor set
		// them.
		if (a == null) {
			ProtoReader.NoteObject(a = new GriffonData.AttributeResistanceData(), b);
		}
		return a;
	}
	#endregion
}
