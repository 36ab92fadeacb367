/*
 * Keeps the client's list of PvP rooms for the selected battle mode and rank, and makes the web
 * calls that list, count, create and join rooms. Request and GetPvPRoomCountByRank throttle
 * themselves with timestamps that move forward by a constant on each real call, and in between
 * they hand back cached data. Each fetched room list goes through UpdatePvpRoom, which rebuilds
 * PvpRooms, pushes each room into RoomInfoModel and records its id so that RemovePvpRooms can drop
 * it later. The static create and join helpers choose an API call from the shared model's
 * SelectVsMode, then store the room id and token on the user's selected character.
 */
using Solleren;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;
using Game.Manager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Griffon.Models
{
	public class PvpRoomModel : IDisposable, IModel
	{
		/// <summary>
		/// Earliest time Request may call the server again. MinValue lets the next call through at
		/// once; a change of rank or mode, and Reset, set it back to MinValue.
		/// </summary>
		private DateTime timeCanBeRequested = DateTime.MinValue;

		/// <summary>
		/// Same throttle as timeCanBeRequested, but for GetPvPRoomCountByRank.
		/// </summary>
		private DateTime timeCanBeRequestedByRoomCount = DateTime.MinValue;

		/// <summary>
		/// Ids of rooms pushed into RoomInfoModel, kept free of duplicates. UpdatePvpRoom clears
		/// PvpRooms but not this list, so ids build up across refreshes until RemovePvpRooms runs.
		/// </summary>
		private List<int> RoomIDList = new List<int>();

		/// <summary>
		/// Next time Polling calls Request. It is kept apart from the Request throttle.
		/// </summary>
		private DateTime pollingTime = DateTime.MinValue;

		public event Action<PvpRoomModel> OnChange;

		public PvPRoomCountByRankInfo WaitRoomCountByRank
		{
			get;
			private set;
		}

		public PvPRoomCountByRankInfo PlayingRoomCountByRank
		{
			get;
			private set;
		}

		public List<PvpRoomListInfo> PvpRooms
		{
			get;
			private set;
		}

		private BATTLE_RANK? _selectRank;
		/// <summary>
		/// A new rank clears the throttle so the next Request fetches that rank at once. Assigning
		/// the current value keeps the wait.
		/// </summary>
		public BATTLE_RANK? SelectRank
		{
			get
			{
				return _selectRank;
			}
			set
			{
				if (value != this._selectRank)
				{
					_selectRank = value;
					timeCanBeRequested = DateTime.MinValue;
				}
			}
		}

		private VsMode _selectVsMode;
		public VsMode SelectVsMode
		{
			get { return _selectVsMode; }
			set
			{
				if (value == this._selectVsMode) return;
				this._selectVsMode = value;
				this.timeCanBeRequested = DateTime.MinValue;
			}
		}

		public bool IsFameMode()
		{
			return SelectVsMode == VsMode.GuildBattle;
		}

		public int MyGuildBattleRank { get; set; }

		public enum VsMode
		{
			Basic,
			Npc,
			GuildBattle,
			MockBattle,
		}

		public uint NonPartyTeamID { get { return 0u; } }

		public uint RedTeamID { get { return 2u; } }

		public uint BlueTeamID { get { return 1u; } }

		public PvpRoomModel()
		{
			PvpRooms = new List<PvpRoomListInfo>();
			WaitRoomCountByRank = new PvPRoomCountByRankInfo();
			PlayingRoomCountByRank = new PvPRoomCountByRankInfo();
		}
		/// <summary>
		/// Removes the tracked rooms from RoomInfoModel and drops every OnChange subscriber.
		/// </summary>
		public void Dispose()
		{
			this.RemovePvpRooms();
			OnChange = null;
		}

		/// <summary>
		/// Also runs when a request is skipped, so listeners get a callback either way.
		/// </summary>
		public void Refresh()
		{
			if (this.OnChange != null) this.OnChange(this);
		}
		public void Save() { }

		/// <summary>
		/// Clears the list and both throttles, but leaves RoomIDList and the RoomInfoModel entries
		/// in place.
		/// </summary>
		public void Reset()
		{
			this.PvpRooms.Clear();
			timeCanBeRequested = DateTime.MinValue;
			timeCanBeRequestedByRoomCount = DateTime.MinValue;
		}
		public void Request()
		{
			// Basic mode cannot fetch without a rank, so listeners only get the current data. This
			// guard also keeps SelectRank.Value safe in the Basic case below.
			if (!this.SelectRank.HasValue && SelectVsMode == VsMode.Basic)
			{
				this.Refresh();
				return;
			}

			// Inside the throttle window, the cached PvpRooms are announced again instead of being
			// fetched.
			if (timeCanBeRequested > DateTime.Now)
			{
				this.Refresh();
				return;
			}
			// The deadline is set before the call starts, so calls made while a response is still
			// pending are throttled too. With the call made at time T, requests before T plus
			// UT_PvPRoomInfos are skipped.
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_PvPRoomInfos);
			var Api = NetworkManager.GetInstance().Web.Interface;
			Task task = null;




			var ResponseAction = new System.Action<List<RoomInfo>>((infos) =>
			{
				UpdatePvpRoom(infos);
				this.Refresh();
			});

			// Mock battle replies also carry member lists, which UpdatePvpRoom splits by room.
			var ResponseActionForMockBattle = new System.Action<List<RoomInfo>, List<RoomMemberInfo>>((infos, membersList) =>
			{
				UpdatePvpRoom(infos, membersList);
				this.Refresh();
			});

			switch (SelectVsMode)
			{
				case VsMode.Basic:// 一般
					task = Api.GetPvPRoomInfosAsync((int)SelectRank.Value).OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfos);
					});
					break;
				case VsMode.Npc:// チュートリアル
					task = Api.GetNpcBattleRoomInfosAsync().OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfos);
					});
					break;

				case VsMode.GuildBattle:// フェイムモード
					task = Api.GetGuildBattleRoomInfosAsync().OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfos);
					});
					break;
				case VsMode.MockBattle:// 模擬戦
					task = Api.GetMockBattleRoomInfosAsync().OnComplete(t =>
					{
						ResponseActionForMockBattle(t.Result.RoomInfos, t.Result.RoomMemberInfos);
					});
					break;
			}

			NetworkManager.GetInstance().Web.StartTask(task);
		}

		/// <summary>
		/// When throttled, OnComplete runs at once with the cached counts. Otherwise the response
		/// replaces both counts, closes the wait window and then calls OnComplete.
		/// </summary>
		public void GetPvPRoomCountByRank(Action<PvPRoomCountByRankInfo, PvPRoomCountByRankInfo> OnComplete)
		{
			if (timeCanBeRequestedByRoomCount > DateTime.Now)
			{
				if (OnComplete != null) OnComplete(WaitRoomCountByRank, PlayingRoomCountByRank);
				return;
			}

			timeCanBeRequestedByRoomCount = DateTime.Now;
			timeCanBeRequestedByRoomCount = timeCanBeRequestedByRoomCount.Add(ModelConstants.UT_PvPRoomCount);
			var Api = NetworkManager.GetInstance().Web.Interface;
			Task task = null;

			task = Api.GetPvPRoomCountByRankAsync()
				.OnComplete(t =>
				{
					CommunicationWaiting.CloseWnd();
				
					WaitRoomCountByRank = t.Result.WaitingRoom;
					PlayingRoomCountByRank = t.Result.PlayingRoom;
					if (OnComplete != null) OnComplete(WaitRoomCountByRank, PlayingRoomCountByRank);
				});
			NetworkManager.GetInstance().Web.StartTask(task);
			// The wait window opens after the task starts, and the completion handler closes it.
			CommunicationWaiting.OpenWnd();
		}

		public void UpdatePvpRoom(List<RoomInfo> room_list)
		{
			UpdatePvpRoom(room_list, null);
		}

		/// <summary>
		/// Clearing first means null input leaves PvpRooms empty. When members are given, each room
		/// gets only the members with its id: members with RoomId 7, 7 and 9 give room 7 the first
		/// two. Every member is scanned for every room.
		/// </summary>
		public void UpdatePvpRoom(List<RoomInfo> room_list, List<RoomMemberInfo> membersList)
		{
			this.PvpRooms.Clear();
			if (room_list == null) return;

			foreach (var room_info in room_list)
			{
				if (membersList != null)
				{
					var roomMembers = new List<RoomMemberInfo>();
					membersList.ForEach((member) =>
					{
						if (member.RoomId == room_info.Id) roomMembers.Add(member);
					});
					RoomInfoModel.UpdateFromOutside(room_info, roomMembers);
				}
				else
				{
					RoomInfoModel.UpdateFromOutside(room_info);
				}

				var info = new PvpRoomListInfo();
				info.Update(room_info);
				this.PvpRooms.Add(info);
				AddRoomIDList(room_info.Id);
			}
		}
		private void AddRoomIDList(int room_id)
		{
			if (RoomIDList.Contains(room_id)) { return; }
			RoomIDList.Add(room_id);
		}
		/// <summary>
		/// Removes each tracked room from RoomInfoModel, then empties both lists.
		/// </summary>
		public void RemovePvpRooms()
		{
			foreach (int i in RoomIDList)
			{
				RoomInfoModel.Remove(i);
			}
			RoomIDList.Clear();
			PvpRooms.Clear();
		}
		/// <summary>
		/// Applies a room list from elsewhere to the shared model and notifies its listeners.
		/// </summary>
		public static void UpdateFromOutside(List<RoomInfo> room_list)
		{
			var model = Get();
			model.UpdatePvpRoom(room_list);
			model.Refresh();
		}

		/// <summary>
		/// The shared instance, registered in Database under "PvpRoom".
		/// </summary>
		public static PvpRoomModel Get()
		{
			return Database.GetInstance().GetModel<PvpRoomModel>("PvpRoom");
		}

		/// <summary>
		/// Loops forever and checks once a second. While NetworkManager is handling an error,
		/// pollingTime does not move, so the check is tried again on the next second. Request may
		/// still skip the fetch because of its own throttle.
		/// </summary>
		public IEnumerator  Polling()
		{
			while (true)
			{
				if (pollingTime < DateTime.Now)
				{
					if (!NetworkManager.DuringErrorProcessing)
					{
						pollingTime = DateTime.Now;
						pollingTime = pollingTime.Add(ModelConstants.UT_PvPRoomInfosPolling);
						Request();
					}
				}
				yield return new WaitForSeconds(1f);
			}
		}

		/// <summary>
		/// Room id and state copied from a RoomInfo; RoomState is cast straight to ROOM_STATE.
		/// </summary>
		public class PvpRoomListInfo
		{
			public int RoomID { get; private set; }
			public ROOM_STATE State { get; private set; }

			public void Update(RoomInfo info)
			{
				this.RoomID = info.Id;
				this.State = (ROOM_STATE)info.RoomState;
			}
		}

		/// <summary>
		/// Mode and rank come from the shared model. Basic, like MockBattle, logs an error and
		/// returns without a request when no rank is set. On success the room is joined, the wait
		/// window closes and OnComplete gets the RoomInfoModel entry.
		/// </summary>
		public static void RequestCreateRoom(string name, bool feed, bool allowGuildMembers, bool alllowFriendMembers, Action<RoomInfoModel> OnComplete)
		{
			var Api = NetworkManager.GetInstance().Web.Interface;
			Task task = null;

			var ResponseAction = new System.Action<RoomInfo>((info) =>
			{
				JoinRoom(info);
				CommunicationWaiting.CloseWnd();
				if (OnComplete != null) OnComplete(RoomInfoModel.Get(info.Id));
			});
			switch (PvpRoomModel.Get().SelectVsMode)
			{
				case VsMode.Basic:// 一般
					{
						var rank = PvpRoomModel.Get().SelectRank;
						if (rank.HasValue)
						{
							task = Api.CreatePvPRoomAsync(name, feed, allowGuildMembers, alllowFriendMembers, (int)rank.Value).OnComplete(t =>
							{
								ResponseAction(t.Result.RoomInfo);
							});
						}
						else
						{
							Logger.Error("BattleRankError : null");
							return;
						}
					}
					break;
				case VsMode.Npc:// チュートリアル
					task = Api.CreateNpcBattleRoomAsync(name, feed, allowGuildMembers, alllowFriendMembers).OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfo);
					});
					break;
				case VsMode.GuildBattle:// フェイムモード
					task = Api.CreateGuildBattleRoomAsync(name, feed, allowGuildMembers, alllowFriendMembers).OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfo);
					});
					break;
				case VsMode.MockBattle:
					{
						// For MockBattle without a rank, no task starts and the wait window
						// does not open, so OnComplete is never called.
						var rank = PvpRoomModel.Get().SelectRank;
						if (rank.HasValue)
						{
							task = Api.CreateMockBattleRoomAsync(name, feed, allowGuildMembers, alllowFriendMembers, (int)rank.Value).OnComplete(t =>
							{
								ResponseAction(t.Result.RoomInfo);
							});
						}
						else
						{
							Logger.Error("BattleRankError : null");
							return;
						}
						break;
					}

			}

			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// Always uses the NPC tutorial call, whatever SelectVsMode is.
		/// </summary>
		public static void RequestCreateTutorialRoom(Action<RoomInfoModel> OnComplete)
		{
			var Api = NetworkManager.GetInstance().Web.Interface;
			Task task = null;

			task = Api.CreateNpcBattleTutorialRoomAsync().OnComplete(t =>
			{
				JoinRoom(t.Result.RoomInfo);
				CommunicationWaiting.CloseWnd();
				if (OnComplete != null) OnComplete(RoomInfoModel.Get(t.Result.RoomInfo.Id));
			});

			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// The mode comes from the shared model. Mock battle joins also pass the room's members
		/// into RoomInfoModel.
		/// </summary>
		public static void RequestJoinRoom(int room_id, Action<RoomInfoModel> OnComplete)
		{
			var Api = NetworkManager.GetInstance().Web.Interface;
			Task task = null;

			var ResponseAction = new System.Action<RoomInfo>((info) =>
			{
				JoinRoom(info);

				CommunicationWaiting.CloseWnd();
				if (OnComplete != null) OnComplete(RoomInfoModel.Get(info.Id));
			});

			var ResponseActionForMockBattle = new System.Action<RoomInfo, List<RoomMemberInfo>>((info, members) =>
			{
				JoinRoom(info, members);

				CommunicationWaiting.CloseWnd();
				if (OnComplete != null) OnComplete(RoomInfoModel.Get(info.Id));
			});

			switch (PvpRoomModel.Get().SelectVsMode)
			{
				case VsMode.Basic:// 一般
					task = Api.JoinPvPRoomAsync(room_id).OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfo);
					});
					break;
				case VsMode.Npc:// チュートリアル
					task = Api.JoinNpcBattleRoomAsync(room_id).OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfo);
					});
					break;
				case VsMode.GuildBattle:// フェイムモード
					task = Api.JoinGuildBattleRoomAsync(room_id).OnComplete(t =>
					{
						ResponseAction(t.Result.RoomInfo);
					});
					break;
				case VsMode.MockBattle:
					task = Api.JoinMockBattleRoomAsync(room_id).OnComplete(t =>
					{
						ResponseActionForMockBattle(t.Result.RoomInfo, t.Result.RoomMemberInfos);
					});
					break;
			}

			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		static void JoinRoom(RoomInfo info)
		{
			JoinRoom(info, null);
		}
		/// <summary>
		/// The room id and token are stored on the user before RoomInfoModel is updated. members is
		/// null for every mode but mock battle.
		/// </summary>
		static void JoinRoom(RoomInfo info, List<RoomMemberInfo> members)
		{

			UserInfoModel.Get().RoomID = info.Id;
			UserInfoModel.Get().GetSelectedCharacter().RoomToken = info.Token;
			RoomInfoModel.UpdateFromOutside(info, members);
		}

		/// <summary>
		/// Only Basic and GuildBattle are handled; any other mode returns without starting a task.
		/// The token arrives apart from the room info and is copied onto it before the room is
		/// registered. No wait window is opened here.
		/// </summary>
		public static void RequestDebugJoinPvPRoom(VsMode mode, Action<RoomInfoModel> OnComplete)
		{
			var Api = NetworkManager.GetInstance().Web.Interface;
			Task task = null;

			var ResponseAction = new System.Action<RoomInfo, string>((info, token) =>
			{

				UserInfoModel.Get().RoomID = info.Id;
				UserInfoModel.Get().GetSelectedCharacter().RoomToken = token;
				info.Token = token;
				RoomInfoModel.UpdateFromOutside(info);
				if (OnComplete != null) OnComplete(RoomInfoModel.Get(info.Id));
			});

			switch (mode)
			{
				case VsMode.Basic:// 一般
					task = Api.DebugJoinPvPRoomAsync().OnComplete(t =>
					{
						// 特殊ステージ設定
						GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.BATTLE;
						ResponseAction(t.Result.Info, t.Result.Token);
					});
					break;
				case VsMode.GuildBattle:// フェイムモード
					task = Api.DebugJoinGuildBattleRoomAsync().OnComplete(t =>
					{
						// 特殊ステージ設定
						GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.GUILD_BATTLE;
						ResponseAction(t.Result.Info, t.Result.Token);
					});
					break;
				default:
					return;
			}

			NetworkManager.GetInstance().Web.StartTask(task);
		}

		/// <summary>
		/// Same steps as JoinRoom without members, done at once with no network call.
		/// </summary>
		public static void ReturnToRoom(RoomInfo info, Action<RoomInfoModel> OnComplete)
		{
			UserInfoModel.Get().RoomID = info.Id;
			UserInfoModel.Get().GetSelectedCharacter().RoomToken = info.Token;
			RoomInfoModel.UpdateFromOutside(info);
			if (OnComplete != null) OnComplete(RoomInfoModel.Get(info.Id));
		}

		/// <summary>
		/// With no room token on the selected character, execWhenThrough runs at once. Otherwise
		/// the server is asked for a room by that token. If one is found, a ReturnPvP window offers
		/// to rejoin it and go to battle, and execWhenThrough is not called. If none is found,
		/// execWhenThrough runs.
		/// </summary>
		public static void CheckReturnPvP(System.Action execWhenThrough)
		{
			Solleren.Griffon.Network.CharacterInfo character = UserInfoModel.Get().GetSelectedCharacter();
			if (string.IsNullOrEmpty(character.RoomToken))
			{
				execWhenThrough();
				return;
			}

			var Api = NetworkManager.GetInstance().Web.Interface;
			var task = Api.SearchRoomsByTokenAsync(character.RoomToken).OnComplete(t =>
			{
				CommunicationWaiting.CloseWnd();
				RoomInfo info = t.Result.RoomInfo;
				if (info != null)
				{
					WindowManager.PerformedToCreateAndWindow<ReturnPvP>(window =>
					{
						window.Setup(() =>
						{
							PvpRoomModel.ReturnToRoom(info, obj =>
							{
								FadeManager.FadeOut();
								GameMainObject.GoToBattle();
							});
						});
						window.Open();
					});
				}
				else
				{
					execWhenThrough();
				}
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}
	}
}
