/*
 * Sends enum_parent_processing over the wire as its int value. Box returns the int cast, and Unbox
 * reads the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_parent_processingExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_parent_processing
		public static Griffon.mission_protocol.enum_parent_processing Unbox(this Griffon.Lorlavik.BoxerTag<enum_parent_processing> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// There is no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_parent_processing)t;
		}
		// @GRIFFON_IMPL_BOXER enum_parent_processing
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_parent_processing> tag, enum_parent_processing x)
		{
			return (int)x;
		}
	}
}
