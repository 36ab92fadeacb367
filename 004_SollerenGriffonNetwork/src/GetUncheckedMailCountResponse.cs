namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetUncheckedMailCountResponse
	/// </summary>
	public class GetUncheckedMailCountResponse
	{
        /// <summary>
        /// 未読メール数
        /// </summary>
		public int UnreadMailCount;

        /// <summary>
        /// 未受取メール数
        /// </summary>
		public int UnreceivedMailCount;
	}
}
