/*
 * Sends enum_mockbattle_result over the wire as its int value. Box returns the int cast, and Unbox
 * reads the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_mockbattle_resultExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_mockbattle_result
		public static Griffon.mission_protocol.enum_mockbattle_result Unbox(this Griffon.Lorlavik.BoxerTag<enum_mockbattle_result> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_mockbattle_result)t;
		}
		// @GRIFFON_IMPL_BOXER enum_mockbattle_result
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_mockbattle_result> tag, enum_mockbattle_result x)
		{
			return (int)x;
		}
	}
}
