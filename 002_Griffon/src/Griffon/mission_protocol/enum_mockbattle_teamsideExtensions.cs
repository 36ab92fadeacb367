/*
 * Maps enum_mockbattle_teamside to its wire form and back. Box returns the value cast to int, and
 * Unbox casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class enum_mockbattle_teamsideExtensions
	{
		// @GRIFFON_IMPL_UNBOXER enum_mockbattle_teamside
		public static Griffon.mission_protocol.enum_mockbattle_teamside Unbox(this Griffon.Lorlavik.BoxerTag<enum_mockbattle_teamside> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including values with no named member.
			return (Griffon.mission_protocol.enum_mockbattle_teamside)t;
		}
		// @GRIFFON_IMPL_BOXER enum_mockbattle_teamside
		public static object Box(this Griffon.Lorlavik.BoxerTag<enum_mockbattle_teamside> tag, enum_mockbattle_teamside x)
		{
			return (int)x;
		}
	}
}
