/*
 * Maps enum_guild_battle_fame to its wire form and back. Box returns the value cast to int, and
 * Unbox reads a decoded int and casts it back.
 */
namespace Griffon.mission_protocol
{
	public static class enum_guild_battle_fameExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_guild_battle_fame
		public static Griffon.mission_protocol.enum_guild_battle_fame Unbox(this Griffon.Lorlavik.BoxerTag<enum_guild_battle_fame> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_guild_battle_fame)t;
		}
		// @GRIFFON_IMPL_BOXER enum_guild_battle_fame
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_guild_battle_fame> tag, enum_guild_battle_fame x)
		{
			return (int)x;
		}
	}
}
