/*
 * Maps dropitemtype to its wire form and back. Box sends the numeric value as an int, and Unbox
 * reads an int and casts it back.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 切断した場合の切断後ドロップアイテム処理方法
	/// </summary>
	public static class dropitemtypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER dropitemtype
		public static Griffon.mission_protocol.dropitemtype Unbox(this Griffon.Lorlavik.BoxerTag<dropitemtype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// An int outside the named members still casts to that raw enum value.
			return (Griffon.mission_protocol.dropitemtype)t;
		}
		// @GRIFFON_IMPL_BOXER dropitemtype
		public static object Box(this Griffon.Lorlavik.BoxerTag<dropitemtype> tag, dropitemtype x)
		{
			return (int)x;
		}
	}
}
