/*
 * Maps enum_call_questhelp_result to its wire form and back. Box returns the value cast to int,
 * and Unbox reads a decoded int and casts it back.
 */
namespace Griffon.mission_protocol
{
	public static class enum_call_questhelp_resultExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_call_questhelp_result
		public static Griffon.mission_protocol.enum_call_questhelp_result Unbox(this Griffon.Lorlavik.BoxerTag<enum_call_questhelp_result> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an int with no named member comes back unchanged.
			return (Griffon.mission_protocol.enum_call_questhelp_result)t;
		}
		// @GRIFFON_IMPL_BOXER enum_call_questhelp_result
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_call_questhelp_result> tag, enum_call_questhelp_result x)
		{
			return (int)x;
		}
	}
}
