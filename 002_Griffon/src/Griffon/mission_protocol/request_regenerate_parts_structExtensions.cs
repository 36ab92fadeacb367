/*
 * Converts request_regenerate_parts_struct to and from a five-slot positional array:
 * parentobjectid, partsobjectid, privateflag, recoverypercentage and condition, in that order. Box
 * builds the object array slot by slot, and Unbox reads the decoded array back by the same
 * indices. The two methods must therefore agree on the order. Scalar uint fields go through the
 * shared uint boxer and unboxer. The two array fields, privateflag and condition, wrap a
 * per-element function with BoxerTags.Extend so that it applies to the whole array. The condition
 * elements use battle_condition_structExtensions for each battle_condition_struct.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// Add hands each element to NetworkDataList together with a lambda that calls this class's
	/// Box, so the list can encode the element in the same positional layout.
	/// </summary>
	public static class request_regenerate_parts_structExtensions
	{
		// @GRIFFON_IMPL_FIELD request_regenerate_parts_struct AddField request_regenerate_parts_struct
		public static void Add(this Griffon.Lorlavik.NetworkDataList<request_regenerate_parts_struct> list, request_regenerate_parts_struct element) { list.Add(element, x => Box(Griffon.Lorlavik.BoxerTag<request_regenerate_parts_struct>.Tag, x)); }
		// @GRIFFON_IMPL_UNBOXER request_regenerate_parts_struct
		public static request_regenerate_parts_struct Unbox(this Griffon.Lorlavik.BoxerTag<request_regenerate_parts_struct> tag, Griffon.Lorlavik.IDecoded o)
		{
			// Fields are read by position, not by name, so slot t[n] must hold the nth value that
			// Box wrote.
			var t = o.UnboxArray();
			// Each slot is decoded by its own unbox function. For example, t[3] goes through the
			// uint unboxer to become recoverypercentage, and t[4] is unpacked element by element
			// into a battle_condition_struct array.
			return new request_regenerate_parts_struct {
				parentobjectid = ((System.Func<Griffon.Lorlavik.IDecoded, uint>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)))(t[0]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint parentobjectid
				partsobjectid = ((System.Func<Griffon.Lorlavik.IDecoded, uint>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)))(t[1]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint partsobjectid
				privateflag = ((System.Func<Griffon.Lorlavik.IDecoded, uint[]>)Griffon.Lorlavik.BoxerTags.Extend(((System.Func<Griffon.Lorlavik.IDecoded, uint>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)))).Invoke)(t[2]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint privateflag
				recoverypercentage = ((System.Func<Griffon.Lorlavik.IDecoded, uint>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<uint>.Tag, x)))(t[3]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint recoverypercentage
				condition = ((System.Func<Griffon.Lorlavik.IDecoded, battle_condition_struct[]>)Griffon.Lorlavik.BoxerTags.Extend(((System.Func<Griffon.Lorlavik.IDecoded, battle_condition_struct>)(x => Griffon.mission_protocol.battle_condition_structExtensions.Unbox(Griffon.Lorlavik.BoxerTag<battle_condition_struct>.Tag, x)))).Invoke)(t[4]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField battle_condition condition
			};
		}
		// @GRIFFON_IMPL_BOXER request_regenerate_parts_struct
		public static object Box(this Griffon.Lorlavik.BoxerTag<request_regenerate_parts_struct> tag, request_regenerate_parts_struct x)
		{
			// Slots are written in the exact order Unbox reads them. A new field has to be
			// appended at the same index in both methods, or every later field shifts.
			return new object[] { ((System.Func<uint, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y)))(x.parentobjectid), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint parentobjectid
				((System.Func<uint, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y)))(x.partsobjectid), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint partsobjectid
				((System.Func<uint[], object>)Griffon.Lorlavik.BoxerTags.Extend(((System.Func<uint, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y)))).Invoke)(x.privateflag), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint privateflag
				((System.Func<uint, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<uint>.Tag, y)))(x.recoverypercentage), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField uint recoverypercentage
				((System.Func<battle_condition_struct[], object>)Griffon.Lorlavik.BoxerTags.Extend(((System.Func<battle_condition_struct, object>)(y => Griffon.mission_protocol.battle_condition_structExtensions.Box(Griffon.Lorlavik.BoxerTag<battle_condition_struct>.Tag, y)))).Invoke)(x.condition), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND request_regenerate_parts_struct AddField battle_condition condition
			};
		}
	}
}
