/*
 * Maps quest_counter_type to its wire form and back. Box returns the numeric value as an int, and
 * Unbox reads a decoded int and casts it back.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// クエストタイマー・カウンター種別
	/// </summary>
	public static class quest_counter_typeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER quest_counter_type
		public static Griffon.mission_protocol.quest_counter_type Unbox(this Griffon.Lorlavik.BoxerTag<quest_counter_type> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.quest_counter_type)t;
		}
		// @GRIFFON_IMPL_BOXER quest_counter_type
		public static object Box(this Griffon.Lorlavik.BoxerTag<quest_counter_type> tag, quest_counter_type x)
		{
			return (int)x;
		}
	}
}
