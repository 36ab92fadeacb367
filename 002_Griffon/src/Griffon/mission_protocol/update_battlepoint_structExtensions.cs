/*
 * Converts update_battlepoint_struct to and from a two-slot positional array: pointtype sits at
 * index 0 and point at index 1. Both fields are plain ints handled by the shared int boxer and
 * unboxer. Box and Unbox must keep the same slot order.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// Add passes each element to NetworkDataList with a lambda that boxes it through this class's
	/// Box.
	/// </summary>
	public static class update_battlepoint_structExtensions
	{
		// @GRIFFON_IMPL_FIELD update_battlepoint_struct AddField update_battlepoint_struct
		public static void Add(this Griffon.Lorlavik.NetworkDataList<update_battlepoint_struct> list, update_battlepoint_struct element) { list.Add(element, x => Box(Griffon.Lorlavik.BoxerTag<update_battlepoint_struct>.Tag, x)); }
		// @GRIFFON_IMPL_UNBOXER update_battlepoint_struct
		public static update_battlepoint_struct Unbox(this Griffon.Lorlavik.BoxerTag<update_battlepoint_struct> tag, Griffon.Lorlavik.IDecoded o)
		{
			// The decoded value is read as an array whose slots match the order written by Box.
			var t = o.UnboxArray();
			// t[0] becomes pointtype and t[1] becomes point. Swapping these indices would silently
			// exchange the two ints.
			return new update_battlepoint_struct {
				pointtype = ((System.Func<Griffon.Lorlavik.IDecoded, int>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<int>.Tag, x)))(t[0]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND update_battlepoint_struct AddField int pointtype
				point = ((System.Func<Griffon.Lorlavik.IDecoded, int>)(x => Griffon.Lorlavik.BoxerTags.Unbox(Griffon.Lorlavik.BoxerTag<int>.Tag, x)))(t[1]), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND update_battlepoint_struct AddField int point
			};
		}
		// @GRIFFON_IMPL_BOXER update_battlepoint_struct
		public static object Box(this Griffon.Lorlavik.BoxerTag<update_battlepoint_struct> tag, update_battlepoint_struct x)
		{
			// Writes pointtype first and point second, the order Unbox expects.
			return new object[] { ((System.Func<int, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<int>.Tag, y)))(x.pointtype), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND update_battlepoint_struct AddField int pointtype
				((System.Func<int, object>)(y => Griffon.Lorlavik.BoxerTags.Box(Griffon.Lorlavik.BoxerTag<int>.Tag, y)))(x.point), // @GRIFFON_IMPL_NET_SERIALIZER_EXPAND update_battlepoint_struct AddField int point
			};
		}
	}
}
