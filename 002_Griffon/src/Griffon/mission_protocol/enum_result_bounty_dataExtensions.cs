/*
 * Maps enum_result_bounty_data to its wire form and back. Box returns the value cast to int, and
 * Unbox casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_result_bounty_dataExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_result_bounty_data
		public static Griffon.mission_protocol.enum_result_bounty_data Unbox(this Griffon.Lorlavik.BoxerTag<enum_result_bounty_data> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including values with no named member.
			return (Griffon.mission_protocol.enum_result_bounty_data)t;
		}
		// @GRIFFON_IMPL_BOXER enum_result_bounty_data
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_result_bounty_data> tag, enum_result_bounty_data x)
		{
			return (int)x;
		}
	}
}
