/*
 * Sends quest_timer_type over the wire as its int value. Box returns the int cast, and Unbox reads
 * the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class quest_timer_typeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER quest_timer_type
		public static Griffon.mission_protocol.quest_timer_type Unbox(this Griffon.Lorlavik.BoxerTag<quest_timer_type> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no member.
			return (Griffon.mission_protocol.quest_timer_type)t;
		}
		// @GRIFFON_IMPL_BOXER quest_timer_type
		public static object Box(this Griffon.Lorlavik.BoxerTag<quest_timer_type> tag, quest_timer_type x)
		{
			return (int)x;
		}
	}
}
