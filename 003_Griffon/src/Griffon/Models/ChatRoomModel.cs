using System;
using System.Collections.Generic;
using Game.Manager;
using Griffon.mission_protocol;
using UnityEngine;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
	/// <summary>
	/// The chat room the player goes to: the API server picks the channel (the suggested lobby, a
	/// chosen channel or the guild's), whose room server the chat room scene then connects to.
	/// </summary>
	public class ChatRoomModel
	{
		public enum ChatRoomMode
		{
			NormalRoom,
			GuildRoom,
			WantedGuildRoom,
		}

		/// <summary>A guild trophy standing in the room: the server's record and its model in the scene.</summary>
		public class ChatRoomTrophyInfo
		{
			public guilditem_trophy_struct Info;
			public GameObject Model;
		}

		public ChatRoomMode RoomMode { get; private set; }

		/// <summary>The trophies set up in the room.</summary>
		public List<ChatRoomTrophyInfo> TrophyList { get; private set; }

		/// <summary>The channel whose room server the chat room scene connects to next; null once used.</summary>
		public ChannelInfo TargetRoomServer { get; private set; }

		public string ConnectRoomToken { get; private set; }

		public ChatRoomModel()
		{
			TrophyList = new List<ChatRoomTrophyInfo>();
			// The channel join answers carry no room token: the lobby auth sends the empty one, as its passcode.
			ConnectRoomToken = string.Empty;
		}

		public void AddTrophy(guilditem_trophy_struct info, GameObject model)
		{
			TrophyList.Add(new ChatRoomTrophyInfo { Info = info, Model = model });
		}

		public void ClearTrophy()
		{
			TrophyList.Clear();
		}

		public static ChatRoomModel Get()
		{
			return Database.GetInstance().GetModel<ChatRoomModel>("ChatRoomModel");
		}

		/// <summary>Asks the server for the lobby channel it suggests.</summary>
		public void RequestSuggestRoom(Action onComplete)
		{
			RequestChannel(NetworkManager.GetInstance().Web.Interface.JoinToLobbyChannelAsync(null), t => t.Result.ChannelInfo, onComplete);
		}

		public void RequestJoinToChannel(ChannelInfo info, Action onComplete)
		{
			RequestChannel(NetworkManager.GetInstance().Web.Interface.JoinToChannelAsync(info.Kind, info.Number), t => t.Result.ChannelInfo, onComplete);
		}

		public void RequestJoinToGuildChannel(Action onComplete)
		{
			RequestChannel(NetworkManager.GetInstance().Web.Interface.JoinToGuildChannelAsync(), t => t.Result.ChannelInfo, onComplete);
		}

		/// <summary>Goes to the chat room scene, which connects to the target room server.</summary>
		public void ConnectChatRoom(ChatRoomMode mode)
		{
			RoomMode = mode;
			SceneManager.RequestScene("ChatRoomScene");
		}

		public void ResetTargetRoom()
		{
			TargetRoomServer = null;
		}

		private void RequestChannel<T>(Task<T> task, Func<Task<T>, ChannelInfo> channel, Action onComplete)
		{
			task.OnComplete(t =>
			{
				CommunicationWaiting.CloseWnd();
				if (!t.IsCompleted)
				{
					return;
				}
				TargetRoomServer = channel(t);
				if (onComplete != null)
				{
					onComplete();
				}
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}
	}
}
