/*
 * Maps enum_avatarparam to its wire form and back. Box returns the value cast to int, and Unbox
 * casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// アバター生成パラメータ
	/// </summary>
	public static class enum_avatarparamExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_avatarparam
		public static Griffon.mission_protocol.enum_avatarparam Unbox(this Griffon.Lorlavik.BoxerTag<enum_avatarparam> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// There is no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_avatarparam)t;
		}
		// @GRIFFON_IMPL_BOXER enum_avatarparam
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_avatarparam> tag, enum_avatarparam x)
		{
			return (int)x;
		}
	}
}
