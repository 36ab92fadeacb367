/*
 * Maps enum_stone_stamina_recovery_result to its wire form and back. Box returns the value cast to
 * int, and Unbox reads a decoded int and casts it back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_stone_stamina_recovery_resultExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_stone_stamina_recovery_result
		public static Griffon.mission_protocol.enum_stone_stamina_recovery_result Unbox(this Griffon.Lorlavik.BoxerTag<enum_stone_stamina_recovery_result> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no named member.
			return (Griffon.mission_protocol.enum_stone_stamina_recovery_result)t;
		}
		// @GRIFFON_IMPL_BOXER enum_stone_stamina_recovery_result
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_stone_stamina_recovery_result> tag, enum_stone_stamina_recovery_result x)
		{
			return (int)x;
		}
	}
}
