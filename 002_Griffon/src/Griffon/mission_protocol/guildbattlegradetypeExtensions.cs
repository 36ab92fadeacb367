/*
 * Maps guildbattlegradetype to its wire form and back. Box returns the value cast to int, and
 * Unbox reads a decoded int and casts it back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// ギルド戦グレード
	/// </summary>
	public static class guildbattlegradetypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER guildbattlegradetype
		public static Griffon.mission_protocol.guildbattlegradetype Unbox(this Griffon.Lorlavik.BoxerTag<guildbattlegradetype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.guildbattlegradetype)t;
		}
		// @GRIFFON_IMPL_BOXER guildbattlegradetype
		public static object Box(this Griffon.Lorlavik.BoxerTag<guildbattlegradetype> tag, guildbattlegradetype x)
		{
			return (int)x;
		}
	}
}
