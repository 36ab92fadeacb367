namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetInvitationStatusResponse
	/// </summary>
	public class GetInvitationStatusResponse
	{
        /// <summary>
        /// 自分の招待コード
        /// </summary>
		public string InvitationCode;

        /// <summary>
        /// 招待成功数
        /// </summary>
		public int InvitationSuccessCount;

        /// <summary>
        /// 招待コード登録済みかどうかフラグ
        /// </summary>
		public bool RegisteredInvitationCode;
	}
}
