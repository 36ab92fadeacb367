/*
 * Maps evaluationtype to its wire form and back. Box returns the value as an int, and Unbox casts
 * a decoded int back to the enum.
 */
namespace Griffon.mission_protocol
{
	/// <summary>
	/// 評価項目種別
	/// </summary>
	public static class evaluationtypeExtensions
	{
		// @GRIFFON_IMPL_UNBOXER evaluationtype
		public static Griffon.mission_protocol.evaluationtype Unbox(this Griffon.Lorlavik.BoxerTag<evaluationtype> tag, Griffon.Lorlavik.IDecoded o)
		{
			var t = o.UnboxInt();
			// The cast accepts any int, including values with no named member.
			return (Griffon.mission_protocol.evaluationtype)t;
		}
		// @GRIFFON_IMPL_BOXER evaluationtype
		public static object Box(this Griffon.Lorlavik.BoxerTag<evaluationtype> tag, evaluationtype x)
		{
			return (int)x;
		}
	}
}
