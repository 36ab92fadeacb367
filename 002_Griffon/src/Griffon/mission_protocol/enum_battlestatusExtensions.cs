/*
 * Sends enum_battlestatus over the wire as its int value. Box returns the int cast, and Unbox
 * reads the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_battlestatusExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_battlestatus
		public static Griffon.mission_protocol.enum_battlestatus Unbox(this Griffon.Lorlavik.BoxerTag<enum_battlestatus> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// An int outside the named members is kept as a raw enum value.
			return (Griffon.mission_protocol.enum_battlestatus)t;
		}
		// @GRIFFON_IMPL_BOXER enum_battlestatus
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_battlestatus> tag, enum_battlestatus x)
		{
			return (int)x;
		}
	}
}
