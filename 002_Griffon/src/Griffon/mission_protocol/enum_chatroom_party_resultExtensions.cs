/*
 * Sends enum_chatroom_party_result over the wire as its int value. Box returns the int cast, and
 * Unbox reads the int back into the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_chatroom_party_resultExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_chatroom_party_result
		public static Griffon.mission_protocol.enum_chatroom_party_result Unbox(this Griffon.Lorlavik.BoxerTag<enum_chatroom_party_result> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an unnamed number passes through unchanged.
			return (Griffon.mission_protocol.enum_chatroom_party_result)t;
		}
		// @GRIFFON_IMPL_BOXER enum_chatroom_party_result
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_chatroom_party_result> tag, enum_chatroom_party_result x)
		{
			return (int)x;
		}
	}
}
