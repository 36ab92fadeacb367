/*
 * Maps enum_startbutton_status to its wire form and back. Box returns the numeric value as an int,
 * and Unbox reads a decoded int and casts it back.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// スタートボタン状態
	/// </summary>
	public static class enum_startbutton_statusExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_startbutton_status
		public static Griffon.mission_protocol.enum_startbutton_status Unbox(this Griffon.Lorlavik.BoxerTag<enum_startbutton_status> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an int with no named member comes back unchanged.
			return (Griffon.mission_protocol.enum_startbutton_status)t;
		}
		// @GRIFFON_IMPL_BOXER enum_startbutton_status
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_startbutton_status> tag, enum_startbutton_status x)
		{
			return (int)x;
		}
	}
}
