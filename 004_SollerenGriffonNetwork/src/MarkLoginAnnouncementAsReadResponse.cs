namespace Solleren.Griffon.Network
{
	/// <summary>
	/// MarkLoginAnnouncementAsReadAPI のレスポンスクラス
	/// </summary>
	public class MarkLoginAnnouncementAsReadResponse
	{
	}
}
