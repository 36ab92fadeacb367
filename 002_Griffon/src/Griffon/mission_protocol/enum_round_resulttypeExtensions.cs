/*
 * Maps enum_round_resulttype to its wire form and back. Box returns the value cast to int, and
 * Unbox reads a decoded int and casts it back.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// ラウンド結果種別
	/// </summary>
	public static class enum_round_resulttypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_round_resulttype
		public static Griffon.mission_protocol.enum_round_resulttype Unbox(this Griffon.Lorlavik.BoxerTag<enum_round_resulttype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_round_resulttype)t;
		}
		// @GRIFFON_IMPL_BOXER enum_round_resulttype
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_round_resulttype> tag, enum_round_resulttype x)
		{
			return (int)x;
		}
	}
}
