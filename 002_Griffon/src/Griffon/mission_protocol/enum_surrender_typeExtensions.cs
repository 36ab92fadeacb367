/*
 * Sends enum_surrender_type over the wire as its int value. Box returns the int cast, and Unbox
 * reads the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 降伏投票の結果
	/// </summary>
	public static class enum_surrender_typeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_surrender_type
		public static Griffon.mission_protocol.enum_surrender_type Unbox(this Griffon.Lorlavik.BoxerTag<enum_surrender_type> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_surrender_type)t;
		}
		// @GRIFFON_IMPL_BOXER enum_surrender_type
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_surrender_type> tag, enum_surrender_type x)
		{
			return (int)x;
		}
	}
}
