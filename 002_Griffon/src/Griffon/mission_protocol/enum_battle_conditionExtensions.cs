/*
 * Sends enum_battle_condition over the wire as its int value. Unbox reads that int back, and Box
 * returns the int cast of the value.
 */
namespace Griffon.mission_protocol
{
	public static class enum_battle_conditionExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_battle_condition
		public static Griffon.mission_protocol.enum_battle_condition Unbox(this Griffon.Lorlavik.BoxerTag<enum_battle_condition> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no member.
			return (Griffon.mission_protocol.enum_battle_condition)t;
		}
		// @GRIFFON_IMPL_BOXER enum_battle_condition
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_battle_condition> tag, enum_battle_condition x)
		{
			return (int)x;
		}
	}
}
