/*
 * Sends enum_auth_resultcode over the wire as its int value. Unbox reads that int back, and Box
 * returns the int cast of the value.
 */
namespace Griffon.mission_protocol
{
	public static class enum_auth_resultcodeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_auth_resultcode
		public static Griffon.mission_protocol.enum_auth_resultcode Unbox(this Griffon.Lorlavik.BoxerTag<enum_auth_resultcode> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including values with no named member.
			return (Griffon.mission_protocol.enum_auth_resultcode)t;
		}
		// @GRIFFON_IMPL_BOXER enum_auth_resultcode
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_auth_resultcode> tag, enum_auth_resultcode x)
		{
			return (int)x;
		}
	}
}
