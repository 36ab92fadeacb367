/*
 * Maps quest_point_view_type to its wire form and back. Box returns the value as an int, and Unbox
 * casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	public static class quest_point_view_typeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER quest_point_view_type
		public static Griffon.mission_protocol.quest_point_view_type Unbox(this Griffon.Lorlavik.BoxerTag<quest_point_view_type> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including values with no named member.
			return (Griffon.mission_protocol.quest_point_view_type)t;
		}
		// @GRIFFON_IMPL_BOXER quest_point_view_type
		public static object Box(this Griffon.Lorlavik.BoxerTag<quest_point_view_type> tag, quest_point_view_type x)
		{
			return (int)x;
		}
	}
}
