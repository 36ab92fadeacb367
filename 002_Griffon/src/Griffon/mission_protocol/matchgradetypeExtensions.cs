/*
 * Sends matchgradetype over the wire as its int value. Box returns the int cast, and Unbox reads
 * the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 通常対戦クエストのマッチグレード
	/// </summary>
	public static class matchgradetypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER matchgradetype
		public static Griffon.mission_protocol.matchgradetype Unbox(this Griffon.Lorlavik.BoxerTag<matchgradetype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast keeps any int, even one that matches no member.
			return (Griffon.mission_protocol.matchgradetype)t;
		}
		// @GRIFFON_IMPL_BOXER matchgradetype
		public static object Box(this Griffon.Lorlavik.BoxerTag<matchgradetype> tag, matchgradetype x)
		{
			return (int)x;
		}
	}
}
