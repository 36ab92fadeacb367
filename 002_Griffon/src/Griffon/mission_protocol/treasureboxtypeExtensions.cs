/*
 * Maps treasureboxtype to its wire form and back. Box returns the value as an int, and Unbox casts
 * a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 宝箱種別
	/// </summary>
	public static class treasureboxtypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER treasureboxtype
		public static Griffon.mission_protocol.treasureboxtype Unbox(this Griffon.Lorlavik.BoxerTag<treasureboxtype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.treasureboxtype)t;
		}
		// @GRIFFON_IMPL_BOXER treasureboxtype
		public static object Box(this Griffon.Lorlavik.BoxerTag<treasureboxtype> tag, treasureboxtype x)
		{
			return (int)x;
		}
	}
}
