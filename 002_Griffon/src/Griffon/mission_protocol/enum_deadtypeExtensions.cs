/*
 * Maps enum_deadtype to its wire form and back. Box returns the value as an int, and Unbox casts a
 * decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 死亡種別
	/// </summary>
	public static class enum_deadtypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_deadtype
		public static Griffon.mission_protocol.enum_deadtype Unbox(this Griffon.Lorlavik.BoxerTag<enum_deadtype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// There is no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_deadtype)t;
		}
		// @GRIFFON_IMPL_BOXER enum_deadtype
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_deadtype> tag, enum_deadtype x)
		{
			return (int)x;
		}
	}
}
