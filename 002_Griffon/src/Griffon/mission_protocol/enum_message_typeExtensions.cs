/*
 * Maps enum_message_type to its wire form and back. Box returns the value as an int, and Unbox
 * casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_message_typeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_message_type
		public static Griffon.mission_protocol.enum_message_type Unbox(this Griffon.Lorlavik.BoxerTag<enum_message_type> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one with no named member.
			return (Griffon.mission_protocol.enum_message_type)t;
		}
		// @GRIFFON_IMPL_BOXER enum_message_type
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_message_type> tag, enum_message_type x)
		{
			return (int)x;
		}
	}
}
