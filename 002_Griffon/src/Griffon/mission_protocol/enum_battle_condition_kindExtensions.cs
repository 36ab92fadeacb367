/*
 * Maps enum_battle_condition_kind to its wire form and back. Box returns the numeric value as an
 * int, and Unbox reads an int and casts it back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 状態異常種別
	/// </summary>
	public static class enum_battle_condition_kindExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_battle_condition_kind
		public static Griffon.mission_protocol.enum_battle_condition_kind Unbox(this Griffon.Lorlavik.BoxerTag<enum_battle_condition_kind> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_battle_condition_kind)t;
		}
		// @GRIFFON_IMPL_BOXER enum_battle_condition_kind
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_battle_condition_kind> tag, enum_battle_condition_kind x)
		{
			return (int)x;
		}
	}
}
