/*
 * Maps enum_critical_error to its wire form and back. Box returns the value as an int, and Unbox
 * casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_critical_errorExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_critical_error
		public static Griffon.mission_protocol.enum_critical_error Unbox(this Griffon.Lorlavik.BoxerTag<enum_critical_error> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no member.
			return (Griffon.mission_protocol.enum_critical_error)t;
		}
		// @GRIFFON_IMPL_BOXER enum_critical_error
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_critical_error> tag, enum_critical_error x)
		{
			return (int)x;
		}
	}
}
