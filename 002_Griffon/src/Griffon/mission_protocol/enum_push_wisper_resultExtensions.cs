/*
 * Maps enum_push_wisper_result to its wire form and back. Box returns the value cast to int, and
 * Unbox reads a decoded int and casts it back.
 */
namespace Griffon.mission_protocol
{
	public static class enum_push_wisper_resultExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_push_wisper_result
		public static Griffon.mission_protocol.enum_push_wisper_result Unbox(this Griffon.Lorlavik.BoxerTag<enum_push_wisper_result> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_push_wisper_result)t;
		}
		// @GRIFFON_IMPL_BOXER enum_push_wisper_result
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_push_wisper_result> tag, enum_push_wisper_result x)
		{
			return (int)x;
		}
	}
}
