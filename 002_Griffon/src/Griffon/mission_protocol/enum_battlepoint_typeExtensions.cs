/*
 * Maps enum_battlepoint_type to its wire form and back. Box returns the value as an int, and Unbox
 * casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_battlepoint_typeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_battlepoint_type
		public static Griffon.mission_protocol.enum_battlepoint_type Unbox(this Griffon.Lorlavik.BoxerTag<enum_battlepoint_type> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no member.
			return (Griffon.mission_protocol.enum_battlepoint_type)t;
		}
		// @GRIFFON_IMPL_BOXER enum_battlepoint_type
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_battlepoint_type> tag, enum_battlepoint_type x)
		{
			return (int)x;
		}
	}
}
