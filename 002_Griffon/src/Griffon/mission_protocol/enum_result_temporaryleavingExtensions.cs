/*
 * Sends enum_result_temporaryleaving over the wire as its int value. Box returns the int cast, and
 * Unbox reads the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_result_temporaryleavingExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_result_temporaryleaving
		public static Griffon.mission_protocol.enum_result_temporaryleaving Unbox(this Griffon.Lorlavik.BoxerTag<enum_result_temporaryleaving> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_result_temporaryleaving)t;
		}
		// @GRIFFON_IMPL_BOXER enum_result_temporaryleaving
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_result_temporaryleaving> tag, enum_result_temporaryleaving x)
		{
			return (int)x;
		}
	}
}
