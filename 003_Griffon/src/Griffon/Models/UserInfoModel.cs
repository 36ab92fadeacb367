using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GriffonData;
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
		/// <summary>Raised after the selected character changed job (RequestJobChange).</summary>
		public event Action OnJobChange;
		/// <summary>Raised after the selected character switched to another job it holds (SwitchJob).</summary>
		public event Action OnJobSwitch;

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
		public int Fame { get; private set; }
		public int TotalExp { get; private set; }
		public int LeaderCharacterId { get; private set; }
		/// <summary>The user who was offered the guild master post, while an offer is open.</summary>
		public int? OfferToBeMaster { get; private set; }
		/// <summary>The end of the experience bonus time (UTC).</summary>
		public DateTime BonusFinishTime { get; private set; }
		/// <summary>The guild a join request was filed with (0: none).</summary>
		public int JoinGuildFiledID { get; private set; }
		/// <summary>Set when the user info must be fetched again on the way home.</summary>
		public bool RequestUpdateForUserInfoInHome { get; set; }

		public bool IsBonusTime
		{
			get { return BonusFinishTime > DateTime.UtcNow; }
		}

		public bool IsJoinGuildFiled
		{
			get { return JoinGuildFiledID != 0; }
		}

		/// <summary>The user rank's master data.</summary>
		public UserRankInfo RankMaster
		{
			get { return UserRankTableHelper.GetUserRankInfo(Rank); }
		}

		/// <summary>The stamina now, recovered since the server counted it.</summary>
		public int CurrentStamina
		{
			get { return CalculateStamina(Stamina, SettingsModel.Get().StaminaMax, UnixTime.Convert(StaminaUpdatedAt)); }
		}

		/// <summary>The selected character's tutorial state; -1 without a selected character.</summary>
		public int SelectCharacterStateID
		{
			get
			{
				CharacterInfo character = GetSelectedCharacter();
				return character != null ? character.StateId : -1;
			}
		}

		// Neither the code nor a data file says what opens multiplay and mock battles: these setting
		// keys (the user rank they need; 0 or missing: open) are chosen.
		public const string InfoKey_MultiPlayOpenRank = "multi_play_open_rank";
		public const string InfoKey_MockBattleOpenRank = "mock_battle_open_rank";

		public bool IsMultiPlayOpened
		{
			get { return Rank >= GetSettingInt(InfoKey_MultiPlayOpenRank); }
		}

		public bool CanJoinMockBattle
		{
			get { return Rank >= GetSettingInt(InfoKey_MockBattleOpenRank); }
		}

		static int GetSettingInt(string key)
		{
			SettingModelInfo info;
			if (SettingsModel.Get().SettingInfoDic.TryGetValue(key, out info) && info is SettingModelInfoInt)
			{
				return ((SettingModelInfoInt)info).Value;
			}
			return 0;
		}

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
			Fame = info.Fame;
			TotalExp = info.TotalExp;
			LeaderCharacterId = info.LeaderCharacterId;
			OfferToBeMaster = info.OfferToBeMaster;
			BonusFinishTime = UnixTime.Convert(info.BonusFinishTime);
			Changed();
		}

		/// <summary>The stamina the room server counted, at updated_at (Unix seconds).</summary>
		public void StaminaUpdate(int stamina, int updated_at)
		{
			Stamina = stamina;
			StaminaUpdatedAt = updated_at;
			Changed();
		}

		public void Refresh()
		{
			Changed();
		}

		/// <summary>The character in this slot; null when there is none.</summary>
		public CharacterInfo GetCharacterInfo(int slot)
		{
			return CharacterList == null ? null : CharacterList.Find(c => c.Slot == slot);
		}

		/// <summary>True while the player has no character yet.</summary>
		public bool IsFirstMyCharacter()
		{
			return CharacterList == null || CharacterList.Count == 0;
		}

		string SkillPointBadgeKey()
		{
			return "SkillPointBadge" + SelectedCharacterId;
		}

		/// <summary>The selected character's skill points, while they grew since the skill window last opened; else 0.</summary>
		public int GetSkillPointBadgeValue()
		{
			CharacterInfo character = GetSelectedCharacter();
			if (character == null)
			{
				return 0;
			}
			return character.SkillPoint > UnityEngine.PlayerPrefs.GetInt(SkillPointBadgeKey(), 0) ? character.SkillPoint : 0;
		}

		/// <summary>Remembers the selected character's skill points as seen.</summary>
		public void SaveSkillPointBadgeValue()
		{
			CharacterInfo character = GetSelectedCharacter();
			if (character != null)
			{
				UnityEngine.PlayerPrefs.SetInt(SkillPointBadgeKey(), character.SkillPoint);
				UnityEngine.PlayerPrefs.Save();
			}
		}

		/// <summary>The free lottery (paid with free tickets) for this job: one for the job first, else one for every job; 0 when none.</summary>
		public static int GetFreeGachaID(JOB job)
		{
			var free = DatabaseAsset.GetInstance().Database.LotteryTable.Values
				.Where(l => l.paymentStackedItemCode == (int)STACKED_ITEM_CODE.FREE_GACHA_TICKET
					&& (l.eventJobCode == null || l.eventJobCode.Value == job))
				.OrderBy(l => l.eventJobCode == null ? 1 : 0)
				.FirstOrDefault();
			return free != null ? free.id : 0;
		}

		/// <summary>Fetches one character again.</summary>
		public void RequestCharacterInfo(int characterId, Action onComplete)
		{
			RequestCharacterInfos(characterId, model =>
			{
				if (onComplete != null)
				{
					onComplete();
				}
			}, null);
		}

		/// <summary>Fetches the selected character again (the server gives back its valid equipment), then goes on.</summary>
		public void CheckRemovedMainEquipmentItems(Action onComplete)
		{
			CharacterInfo character = GetSelectedCharacter();
			if (character == null)
			{
				if (onComplete != null)
				{
					onComplete();
				}
				return;
			}
			RequestCharacterInfo(character.Id, onComplete);
		}

		/// <summary>Starts a request and, when it succeeded, hands its result on.</summary>
		static void Send<T>(Task<T> task, Action<T> onSuccess)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(task.OnComplete(t =>
			{
				if (t.IsCompleted)
				{
					onSuccess(t.Result);
				}
			}));
		}

		static GWAPIInterface Api
		{
			get { return NetworkManager.GetInstance().Web.Interface; }
		}

		static void Call(Action action)
		{
			if (action != null)
			{
				action();
			}
		}

		public void RequestJobChange(JOB job, Action onComplete)
		{
			Send(Api.ChangeJobAsync((int)job), r =>
			{
				UpdateCharacterInfo(r.CharacterInfo);
				if (OnJobChange != null)
				{
					OnJobChange();
				}
				Call(onComplete);
			});
		}

		public void SwitchJob(JOB job, Action onComplete)
		{
			Send(Api.SwitchJobAsync((int)job), r =>
			{
				UpdateCharacterInfo(r.CharacterInfo);
				if (OnJobSwitch != null)
				{
					OnJobSwitch();
				}
				Call(onComplete);
			});
		}

		/// <summary>Lets the selected character switch to this job from now on.</summary>
		public static void RegisterAsSwitchableJob(JOB job, Action onComplete)
		{
			Send(Api.RegisterAsSwitchableJobAsync((int)job), r =>
			{
				CharacterInfo character = Get().GetSelectedCharacter();
				if (character != null)
				{
					if (character.SwitchableJobCodes == null)
					{
						character.SwitchableJobCodes = new List<int?>();
					}
					if (!character.SwitchableJobCodes.Contains((int)job))
					{
						character.SwitchableJobCodes.Add((int)job);
					}
					Get().Changed();
				}
				Call(onComplete);
			});
		}

		/// <summary>Selects this character on the server and here.</summary>
		public static void SwitchCharacterAsync(int characterId, Action onComplete)
		{
			Send(Api.SelectCharacterAsync(characterId), r =>
			{
				Get().SelectActiveCharacter(characterId);
				Call(onComplete);
			});
		}

		public static void UpdateLeaderCharacter(int characterId, Action onComplete)
		{
			Send(Api.UpdateLeaderCharacterAsync(characterId), r =>
			{
				Get().UpdateUserInfo(r.UserInfo);
				Call(onComplete);
			});
		}

		/// <summary>Saves the portrait the guild shows (the weapons go as the two accessories); onComplete gets no message.</summary>
		public static void UpdateScreenShot(int angle, int weapon, int sub_weapon, int head, int chest, Action<string> onComplete)
		{
			Send(Api.UpdateScreenShotAsync(angle, head, chest, weapon, sub_weapon), r =>
			{
				MemberInfoModel.UpdateFromOutside(r.MemberInfo);
				if (onComplete != null)
				{
					onComplete(null);
				}
			});
		}

		/// <summary>Debug: the server hands out stacked items; onComplete gets no message.</summary>
		public static void DebugDistributeStackedItemAsync(STACKED_ITEM_CODE code, int count, Action<string> onComplete)
		{
			Send(Api.DebugDistributeStackedItemAsync((int)code, count), r =>
			{
				if (r.UserInfo != null)
				{
					Get().UpdateUserInfo(r.UserInfo);
				}
				if (r.StackeItemInfos != null)
				{
					r.StackeItemInfos.ForEach(StackItemModel.Get().UpdateStackedItem);
				}
				if (onComplete != null)
				{
					onComplete(null);
				}
			});
		}

		public static void ChangeCharacterName(string name, Action onComplete, Action onError)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(Api.ChangeCharacterNameAsync(name)
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					Get().UpdateCharacterInfo(t.Result.CharacterInfo);
					Call(onComplete);
				})
				.OnErrorAsOne(errors => Call(onError)));
		}

		/// <summary>Sets the selected character's four skill slots (null: empty).</summary>
		public static void RequestAllSkillSlotChange(int?[] slots, Action onComplete)
		{
			Send(Api.UpdateSkillSlotAsync(slots[0], slots[1], slots[2], slots[3]), r =>
			{
				Get().UpdateCharacterInfo(r.CharacterInfo);
				Call(onComplete);
			});
		}

		/// <summary>The characters the player can switch to, as UIJobSwitch lists them.</summary>
		public static void GetSwitchableCharacterInfos(Action<List<CharacterInfo>> onComplete)
		{
			Send(Api.GetSwitchableCharacterInfosAsync(), r =>
			{
				if (onComplete != null) onComplete(r.CharacterInfos);
			});
		}

		/// <summary>The selected character's learnt skills; the caller starts the task.</summary>
		public static Task GetSkillsInfoAsync(Action onComplete)
		{
			return GetSkillsInfo(null, null, onComplete);
		}

		/// <summary>The learnt skills of this character for this job; the caller starts the task.</summary>
		public static Task GetSkillsInfoAsync(int characterId, int jobCode, Action onComplete)
		{
			return GetSkillsInfo(characterId, jobCode, onComplete);
		}

		static Task GetSkillsInfo(int? characterId, int? jobCode, Action onComplete)
		{
			return Api.GetSkillsInfoAsync(characterId, jobCode, null).OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				LearntSkillModel.Myself.UpdateCharacterSkillList(t.Result.SkillInfos);
				LearntSkillModel.Myself.Refresh();
				Call(onComplete);
			});
		}

		//--- guild -------------------------------------------------------------------------------

		/// <summary>The player's guild; null while the player is in none.</summary>
		public static GuildInfoModel GetGuildInfo()
		{
			UserInfoModel user = Get();
			return user.IsJoinedGuild() ? GuildInfoModel.Get(user.GuildId) : null;
		}

		/// <summary>The player's guild's members; null while the player is in none.</summary>
		public static GuildMemberModel GetGuildMemberInfo()
		{
			UserInfoModel user = Get();
			return user.IsJoinedGuild() ? GuildMemberModel.Get(user.GuildId) : null;
		}

		/// <summary>Takes the user info, guild and master a guild call answered with.</summary>
		void UpdateGuild(UserInfo user, GuildInfo guild, MemberInfo master)
		{
			if (master != null)
			{
				MemberInfoModel.UpdateFromOutside(master);
			}
			if (guild != null)
			{
				GuildInfoModel.UpdateFromOutside(guild);
			}
			if (user != null)
			{
				UpdateUserInfo(user);
			}
		}

		/// <summary>Fetches the player's guild; a guild already known is fetched again only when forced.</summary>
		public void RequestGuildInfo(bool force, Action onComplete)
		{
			GuildInfoModel guild = GetGuildInfo();
			if (guild == null || (guild.IsValid && !force))
			{
				Call(onComplete);
				return;
			}
			Send(Api.GetGuildInfoAsync(null), r =>
			{
				UpdateGuild(null, r.GuildInfo, r.MasterInfo);
				Call(onComplete);
			});
		}

		/// <summary>Waits until the player's guild is known (at once when the player is in none).</summary>
		public static IEnumerator WaitToGuildInfoValid()
		{
			bool done = false;
			Get().RequestGuildInfo(false, () => done = true);
			while (!done)
			{
				yield return null;
			}
		}

		/// <summary>Joins a guild the server matches (this alliance's or this guild, when given).</summary>
		public static void RequestJoinGuild(int? allianceCode, int? guildId, Action onComplete)
		{
			Send(Api.MatchGuildAsync(allianceCode, guildId), r =>
			{
				Get().UpdateGuild(r.UserInfo, r.GuildInfo, r.MasterInfo);
				Call(onComplete);
			});
		}

		public static void RequestCreateGuild(string name, int enqueteAge, int enqueteStyle, int enqueteTime, bool autoMember, Action onComplete)
		{
			Send(Api.CreateGuildAsync(name, enqueteAge, enqueteStyle, enqueteTime, autoMember), r =>
			{
				Get().UpdateGuild(r.UserInfo, r.GuildInfo, r.MasterInfo);
				Call(onComplete);
			});
		}

		/// <summary>The player's answers to the guild questionnaire.</summary>
		public static void AnswerEnquete(ENQUETE_AGE age, ENQUETE_PLAY_STYLE style, ENQUETE_TIME_ZONE time, Action onComplete)
		{
			Send(Api.AnswerEnqueteAsync((int)age, (int)style, (int)time), r => Call(onComplete));
		}

		/// <summary>Files a request to join (or move to) this guild.</summary>
		public static void RequestFiledJoinGuild(int guildId, Action onComplete)
		{
			Send(Api.ApplyTransferAsync(guildId), r =>
			{
				Get().JoinGuildFiledID = guildId;
				Get().Changed();
				Call(onComplete);
			});
		}

		public static void RequestFiledJoinGuildCancel(Action onComplete)
		{
			Send(Api.CancelTransferAsync(), r =>
			{
				Get().JoinGuildFiledID = 0;
				Get().Changed();
				Call(onComplete);
			});
		}

		public static void AcceptInvitation(int guildId, Action onComplete)
		{
			Send(Api.AcceptInvitationAsync(guildId), r =>
			{
				Get().UpdateGuild(r.UserInfo, r.GuildInfo, r.MasterInfo);
				Call(onComplete);
			});
		}

		public static void RejectInvitation(int guildId, Action onComplete)
		{
			Send(Api.RejectInvitationAsync(guildId), r => Call(onComplete));
		}

		/// <summary>Invites this user into the player's guild.</summary>
		public static void SendInvitation(int userId, Action onComplete)
		{
			Send(Api.SendInvitationAsync(userId), r => Call(onComplete));
		}

		/// <summary>Banishes this member; the guild and its members come back.</summary>
		public static void RequestRemoveMember(int userId, Action onComplete)
		{
			Send(Api.BanishMemberAsync(userId), r =>
			{
				GuildInfoModel.UpdateFromOutside(r.GuildInfo);
				GuildMemberModel.Get(r.GuildInfo.Id).UpdateMember(r.MemberInfos);
				Call(onComplete);
			});
		}

		/// <summary>Offers the master post to this member.</summary>
		public static void RequestHandOverMasterToMember(int userId, Action onComplete)
		{
			Send(Api.AppointSuccessorAsync(userId), r =>
			{
				Get().OfferToBeMaster = userId;
				Get().Changed();
				Call(onComplete);
			});
		}

		/// <summary>Accepts the master post offered to the player.</summary>
		public static void RequestAuthorizationForMaster(Action onComplete)
		{
			Send(Api.AcceptOfferAsync(), r =>
			{
				Get().UpdateGuild(r.UserInfo, r.GuildInfo, r.MasterInfo);
				Call(onComplete);
			});
		}

		/// <summary>Declines the master post offered to the player.</summary>
		public static void RequestDisavowalForMaster(Action onComplete)
		{
			Send(Api.RejectOfferAsync(), r =>
			{
				Get().UpdateUserInfo(r.UserInfo);
				Call(onComplete);
			});
		}

		/// <summary>Returns to the guild the player was away from.</summary>
		public void GuildComeBack(Action onComplete)
		{
			Send(Api.ComebackAsync(), r =>
			{
				UpdateGuild(r.UserInfo, r.GuildInfo, r.MasterInfo);
				Call(onComplete);
			});
		}

		// Guild page strings whose ids neither the code nor a data file gives: chosen beside GuildInfoModel's.
		const uint StrKeyJoinGuild = 3600;
		const uint StrKeyTransferGuild = 3601;
		const uint StrKeyTransferRestriction = 3602;

		/// <summary>The confirmation before filing a join request: a move when the player is in a guild ({0}: guild name, {1}: alliance).</summary>
		public string GetJoinGuildDialodText(string guildName, int allianceCode)
		{
			uint key = IsJoinedGuild() ? StrKeyTransferGuild : StrKeyJoinGuild;
			return string.Format(StringTableHelper.GetStringData((uint)StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, key), guildName, allianceCode);
		}

		/// <summary>The notice of what restricts a move after leaving a guild.</summary>
		public static string GetGuildTransferRestrictionText()
		{
			return StringTableHelper.GetStringData((uint)StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, StrKeyTransferRestriction);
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
					GuildInfo filed = t.Result.TransferGuildInfo;
					if (filed != null)
					{
						UpdateGuild(null, filed, t.Result.TransferGuildMasterInfo);
					}
					JoinGuildFiledID = filed != null ? filed.Id : 0;
					// The guilds that invite the player come with the user info.
					GuildInvitationModel invitations = GuildInvitationModel.Get();
					invitations.RemoveGuild();
					if (t.Result.InvitationGuildInfos != null)
					{
						invitations.UpdateList(t.Result.InvitationGuildInfos, t.Result.InvitationGuildMasterInfos);
					}
					invitations.Refresh();
					RequestUpdateForUserInfoInHome = false;
					UpdateUserInfo(t.Result.UserInfo);
					StackItemModel.UpdateFromOutside(t.Result.StackeItemInfos);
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
