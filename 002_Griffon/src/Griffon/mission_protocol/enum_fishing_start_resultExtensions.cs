/*
 * Sends enum_fishing_start_result over the wire as its int value. Box returns the int cast, and
 * Unbox reads the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_fishing_start_resultExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_fishing_start_result
		public static Griffon.mission_protocol.enum_fishing_start_result Unbox(this Griffon.Lorlavik.BoxerTag<enum_fishing_start_result> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including values with no named member.
			return (Griffon.mission_protocol.enum_fishing_start_result)t;
		}
		// @GRIFFON_IMPL_BOXER enum_fishing_start_result
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_fishing_start_result> tag, enum_fishing_start_result x)
		{
			return (int)x;
		}
	}
}
