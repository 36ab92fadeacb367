/*
 * Maps enum_objecttype to its wire form and back. Box returns the value as an int, and Unbox casts
 * a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// オブジェクト種別
	/// </summary>
	public static class enum_objecttypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_objecttype
		public static Griffon.mission_protocol.enum_objecttype Unbox(this Griffon.Lorlavik.BoxerTag<enum_objecttype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no member.
			return (Griffon.mission_protocol.enum_objecttype)t;
		}
		// @GRIFFON_IMPL_BOXER enum_objecttype
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_objecttype> tag, enum_objecttype x)
		{
			return (int)x;
		}
	}
}
