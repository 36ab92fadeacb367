/*
 * Holds one public string field, AccountToken, which is null until assigned.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class RegisterUserResponse {
		public string AccountToken;
	}
}
