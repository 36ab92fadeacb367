using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
	/// <summary>
	/// The player's own state as the API server last sent it: the user info and the characters.
	/// OnChange is raised after each update.
	/// </summary>
	public class UserInfoModel
	{
		/// <summary>Raised after the user info or a character changed.</summary>
		public event Action<UserInfoModel> OnChange;

		public int Id { get; private set; }
		public string Name { get; private set; }
		public int Gold { get; set; }
		public int Cp { get; set; }
		public int Crystal { get; private set; }
		public int Rank { get; private set; }
		public int GuildId { get; private set; }
		public GUILD_POST_TYPE GuildPost { get; private set; }
		public int GuildJoinedState { get; private set; }
		public int InventorySize { get; private set; }
		public int SelectedCharacterId { get; private set; }
		public int RemainingRookieBonuses { get; private set; }
		public bool IsReviewed { get; private set; }
		public bool IsLokAppInstalled { get; private set; }
		public bool PvPBuffable { get; private set; }
		/// <summary>The price of the first multi-draw, while the server offers one.</summary>
		public int? FirstMixLotteryPrice { get; private set; }
		public string FriendComment { get; set; }
		/// <summary>The stamina the server counted at StaminaUpdatedAt (Unix seconds); it recovers from there.</summary>
		public int Stamina { get; private set; }
		public int StaminaUpdatedAt { get; private set; }

		/// <summary>The slot a new character is being made in.</summary>
		public int CharacterMakeSlot { get; set; }

		/// <summary>The room the player is in or joining.</summary>
		public int RoomID { get; set; }
		/// <summary>True while the room is only provisional (the server sent id -1).</summary>
		public bool ProvisionalRoom { get; set; }

		/// <summary>The room the API server told of, under RoomID.</summary>
		public RoomInfoModel WebRoomInfo
		{
			get { return RoomInfoModel.Get(RoomID); }
		}

		/// <summary>The player's characters; null until they were requested.</summary>
		public List<CharacterInfo> CharacterList { get; private set; }

		public static UserInfoModel Get()
		{
			return Database.GetInstance().GetModel<UserInfoModel>("UserInfoModel");
		}

		/// <summary>Takes user info that another call's response carried.</summary>
		public static void UpdateFromOutside(UserInfo info)
		{
			Get().UpdateUserInfo(info);
		}

		public void UpdateUserInfo(UserInfo info)
		{
			Id = info.Id;
			Name = info.Name;
			Gold = info.Gold;
			Cp = info.Cp;
			Crystal = info.Crystal;
			Rank = info.Rank;
			GuildId = info.GuildId;
			GuildPost = (GUILD_POST_TYPE)info.GuildPost;
			GuildJoinedState = info.GuildJoinedState;
			InventorySize = info.InventorySize;
			SelectedCharacterId = info.SelectedCharacterId;
			RemainingRookieBonuses = info.RemainingRookieBonuses;
			IsReviewed = info.Reviewed;
			IsLokAppInstalled = info.LokAppInstalled;
			PvPBuffable = info.PvpBuffable;
			FirstMixLotteryPrice = info.FirstLottery;
			FriendComment = info.Comment;
			Stamina = info.Stamina;
			StaminaUpdatedAt = info.StaminaUpdatedAt;
			Changed();
		}

		/// <summary>Replaces the character with the same id, or adds it.</summary>
		public void UpdateCharacterInfo(CharacterInfo info)
		{
			if (CharacterList == null)
			{
				CharacterList = new List<CharacterInfo>();
			}
			int index = CharacterList.FindIndex(c => c.Id == info.Id);
			if (index < 0)
			{
				CharacterList.Add(info);
			}
			else
			{
				CharacterList[index] = info;
			}
			Changed();
		}

		/// <summary>The character the player plays; null while the characters are unknown.</summary>
		public CharacterInfo GetSelectedCharacter()
		{
			if (CharacterList == null)
			{
				return null;
			}
			return CharacterList.Find(c => c.Id == SelectedCharacterId);
		}

		/// <summary>
		/// The stamina now: one point back each recovery interval since lastUpdateAt, up to the
		/// maximum (a stamina at or above it stays as it is).
		/// </summary>
		public static int CalculateStamina(int stamina, int maxStamina, DateTime lastUpdateAt)
		{
			int interval = SettingsModel.Get().StaminaRecoveryIntervalSeconds;
			if (stamina >= maxStamina || interval <= 0)
			{
				return stamina;
			}
			double elapsed = (DateTime.UtcNow - lastUpdateAt.ToUniversalTime()).TotalSeconds;
			int recovered = (int)(Math.Max(0, elapsed) / interval);
			return Math.Min(maxStamina, stamina + recovered);
		}

		public bool IsStaminaMax
		{
			get
			{
				int max = SettingsModel.Get().StaminaMax;
				return CalculateStamina(Stamina, max, UnixTime.Convert(StaminaUpdatedAt)) >= max;
			}
		}

		/// <summary>Seconds until the stamina is full again; 0 or less when it is full.</summary>
		public int GetTimeSecondUntilStaminaFull()
		{
			int max = SettingsModel.Get().StaminaMax;
			int interval = SettingsModel.Get().StaminaRecoveryIntervalSeconds;
			double elapsed = (DateTime.UtcNow - UnixTime.Convert(StaminaUpdatedAt)).TotalSeconds;
			return (int)((max - Stamina) * (long)interval - elapsed);
		}

		/// <summary>Makes the character with this id the one played here (0: none), once the server has selected it.</summary>
		public void SelectActiveCharacter(int characterId)
		{
			SelectedCharacterId = characterId;
			Changed();
		}

		public bool IsJoinedGuild()
		{
			return (GUILD_JOINED_STATE)GuildJoinedState == GUILD_JOINED_STATE.JOINED;
		}

		public bool IsMaster()
		{
			return IsJoinedGuild() && GuildPost == GUILD_POST_TYPE.MASTER;
		}

		/// <summary>True while the selected character holds a room token.</summary>
		public bool IsValidRoomToken()
		{
			CharacterInfo character = GetSelectedCharacter();
			return character != null && !string.IsNullOrEmpty(character.RoomToken);
		}

		/// <summary>Leaves the room on the API server, then forgets it and the character's room token.</summary>
		public void RequestExitRoom(Action onComplete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			Task task = web.Interface.ExitRoomAsync()
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					RoomInfoModel.Remove(RoomID);
					RoomID = 0;
					ProvisionalRoom = false;
					CharacterInfo character = GetSelectedCharacter();
					if (character != null)
					{
						character.RoomToken = string.Empty;
					}
					if (onComplete != null)
					{
						onComplete();
					}
				});
			web.StartTask(task);
		}

		/// <summary>Requests the user info and then the characters (all of them for characterId 0, else that one).</summary>
		public void RequestUserInfo(int characterId, Action<UserInfoModel> onComplete, Action onError)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			Task task = web.Interface.GetUserInfoAsync()
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					UpdateUserInfo(t.Result.UserInfo);
					RequestCharacterInfos(characterId, onComplete, onError);
				})
				.OnErrorAsOne(errors =>
				{
					if (onError != null)
					{
						onError();
					}
				});
			web.StartTask(task);
		}

		/// <summary>Refreshes the user info and all characters.</summary>
		public void Request(Action<UserInfoModel> onComplete)
		{
			RequestUserInfo(0, onComplete, null);
		}

		private void RequestCharacterInfos(int characterId, Action<UserInfoModel> onComplete, Action onError)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			Task task = web.Interface.GetCharacterInfosAsync(characterId == 0 ? (int?)null : characterId, null)
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					if (characterId == 0)
					{
						CharacterList = new List<CharacterInfo>(t.Result.CharacterInfos);
						Changed();
					}
					else
					{
						t.Result.CharacterInfos.ForEach(UpdateCharacterInfo);
					}
					if (onComplete != null)
					{
						onComplete(this);
					}
				})
				.OnErrorAsOne(errors =>
				{
					if (onError != null)
					{
						onError();
					}
				});
			web.StartTask(task);
		}

		private void Changed()
		{
			if (OnChange != null)
			{
				OnChange(this);
			}
		}
	}
}
