/*
 * Maps enum_character_select_result to its wire form and back. Box returns the numeric value as an
 * int, and Unbox reads an int and casts it back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_character_select_resultExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_character_select_result
		public static Griffon.mission_protocol.enum_character_select_result Unbox(this Griffon.Lorlavik.BoxerTag<enum_character_select_result> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// Any int is accepted, including values with no named member.
			return (Griffon.mission_protocol.enum_character_select_result)t;
		}
		// @GRIFFON_IMPL_BOXER enum_character_select_result
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_character_select_result> tag, enum_character_select_result x)
		{
			return (int)x;
		}
	}
}
