/*
 * Maps buildupstatus to its wire form and back. Box returns the value as a plain int, and Unbox
 * casts a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// ビルドアップ状態
	/// </summary>
	public static class buildupstatusExtensions
	{
		// @GRIFFON_IMPL_UNBOXER buildupstatus
		public static Griffon.mission_protocol.buildupstatus Unbox(this Griffon.Lorlavik.BoxerTag<buildupstatus> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast does no range check, so an int with no named member comes back as that
			// number.
			return (Griffon.mission_protocol.buildupstatus)t;
		}
		// @GRIFFON_IMPL_BOXER buildupstatus
		public static object Box(this Griffon.Lorlavik.BoxerTag<buildupstatus> tag, buildupstatus x)
		{
			return (int)x;
		}
	}
}
