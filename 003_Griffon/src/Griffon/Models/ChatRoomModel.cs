namespace Griffon.Models
{
	/// <summary>
	/// The chat room the player connects to. So far only what NetworkManager reads: the room token
	/// sent with the chat server's authentication.
	/// </summary>
	public class ChatRoomModel
	{
		public string ConnectRoomToken { get; private set; }

		public static ChatRoomModel Get()
		{
			return Database.GetInstance().GetModel<ChatRoomModel>("ChatRoomModel");
		}
	}
}
