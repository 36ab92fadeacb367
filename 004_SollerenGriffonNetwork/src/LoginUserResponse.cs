namespace Solleren.Griffon.Network
{
	/// <summary>
	/// LoginUserPostAPI のレスポンスクラス
	/// </summary>
	public class LoginUserResponse
	{
	}
}
