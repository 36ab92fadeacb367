/*
 * Maps enum_roomstatus to its wire form and back. Box returns the value as an int, and Unbox casts
 * a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// ルーム状態
	/// </summary>
	public static class enum_roomstatusExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_roomstatus
		public static Griffon.mission_protocol.enum_roomstatus Unbox(this Griffon.Lorlavik.BoxerTag<enum_roomstatus> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no member.
			return (Griffon.mission_protocol.enum_roomstatus)t;
		}
		// @GRIFFON_IMPL_BOXER enum_roomstatus
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_roomstatus> tag, enum_roomstatus x)
		{
			return (int)x;
		}
	}
}
