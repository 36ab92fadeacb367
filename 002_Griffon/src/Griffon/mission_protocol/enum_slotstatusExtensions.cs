/*
 * Sends enum_slotstatus over the wire as its int value. Box returns the int cast, and Unbox reads
 * the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_slotstatusExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_slotstatus
		public static Griffon.mission_protocol.enum_slotstatus Unbox(this Griffon.Lorlavik.BoxerTag<enum_slotstatus> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including unnamed values.
			return (Griffon.mission_protocol.enum_slotstatus)t;
		}
		// @GRIFFON_IMPL_BOXER enum_slotstatus
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_slotstatus> tag, enum_slotstatus x)
		{
			return (int)x;
		}
	}
}
