/*
 * Maps ranktype to its wire form and back. Box returns the value as an int, and Unbox casts a
 * decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 順位種別
	/// </summary>
	public static class ranktypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER ranktype
		public static Griffon.mission_protocol.ranktype Unbox(this Griffon.Lorlavik.BoxerTag<ranktype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// There is no range check, so unnamed numbers pass through unchanged.
			return (Griffon.mission_protocol.ranktype)t;
		}
		// @GRIFFON_IMPL_BOXER ranktype
		public static object Box(this Griffon.Lorlavik.BoxerTag<ranktype> tag, ranktype x)
		{
			return (int)x;
		}
	}
}
