/*
 * Maps enum_respawn_coin_consumption_mode to its wire form and back. Box returns the numeric value
 * as an int, and Unbox reads a decoded int and casts it back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 再出撃コイン消費計算種別
	/// </summary>
	public static class enum_respawn_coin_consumption_modeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_respawn_coin_consumption_mode
		public static Griffon.mission_protocol.enum_respawn_coin_consumption_mode Unbox(this Griffon.Lorlavik.BoxerTag<enum_respawn_coin_consumption_mode> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an int with no named member comes back unchanged.
			return (Griffon.mission_protocol.enum_respawn_coin_consumption_mode)t;
		}
		// @GRIFFON_IMPL_BOXER enum_respawn_coin_consumption_mode
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_respawn_coin_consumption_mode> tag, enum_respawn_coin_consumption_mode x)
		{
			return (int)x;
		}
	}
}
