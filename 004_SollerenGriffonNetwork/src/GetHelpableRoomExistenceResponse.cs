namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetHelpableRoomExistenceResponse
	/// </summary>
	public class GetHelpableRoomExistenceResponse
	{
        /// <summary>
        /// ヘルプ可能なルームが存在しているかどうか
        /// </summary>
		public bool Exist;
	}
}
