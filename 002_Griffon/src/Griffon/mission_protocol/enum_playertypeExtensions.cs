/*
 * Maps enum_playertype to its wire form and back. Box returns the value as an int, and Unbox casts
 * a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// プレイヤータイプ種別
	/// </summary>
	public static class enum_playertypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_playertype
		public static Griffon.mission_protocol.enum_playertype Unbox(this Griffon.Lorlavik.BoxerTag<enum_playertype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including values with no named member.
			return (Griffon.mission_protocol.enum_playertype)t;
		}
		// @GRIFFON_IMPL_BOXER enum_playertype
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_playertype> tag, enum_playertype x)
		{
			return (int)x;
		}
	}
}
