/*
 * Keeps the client-side state of a quest standby room and sends the web requests that create, join
 * and fill such rooms. The state is a per-slot status array written by server slot updates, a
 * RoomSlotSetting that says how open slots should be filled, and a timestamp that limits how often
 * quest lists are fetched. Static request methods start a task through the network manager and
 * open the communication waiting window. Their completion callbacks close the window, store the
 * returned room through SetQuestRoomInfo and often move on to battle. The coroutine methods start
 * a request and then yield once per frame until a completion or error callback sets a local flag.
 */
using Solleren.Griffon.Network;
namespace Griffon.Models
{
	public class QuestRoomModel : System.IDisposable, IModel
	{
		/// <summary>
		/// Describes how the open slots of a room being created or invited into should be filled.
		/// SlotType decides which list GetSendUserList reads: UserList for GUEST, NpcList for NPC,
		/// and neither for FREE.
		/// </summary>
		public class RoomSlotSetting
		{
			public Solleren.Griffon.Network.SLOT_TYPE SlotType { get; private set; }

			public System.Collections.Generic.SortedList<int, SelectUserInfo> UserList { get; private set; }

			public System.Collections.Generic.SortedList<int, SelectUserInfo> NpcList { get; private set; }

			public bool UseSupport { get; private set; }

			/// <summary>
			/// SetNpc makes UseSupport true only for a non-empty list, so this is false right after
			/// any SetNpc call. It can become true later when OnInitializeStage empties NpcList but
			/// leaves UseSupport set.
			/// </summary>
			public bool IsOpenSupportSelect
			{
				get
				{
					return this.UseSupport && this.NpcList.Count == 0;
				}
			}

			public RoomSlotSetting()
			{
				this.UserList = new System.Collections.Generic.SortedList<int, SelectUserInfo>();
				this.NpcList = new System.Collections.Generic.SortedList<int, SelectUserInfo>();
				this.SlotType = Solleren.Griffon.Network.SLOT_TYPE.FREE;
			}
			/// <summary>
			/// Unlike SetFree, this also empties UserList, so no earlier guest selection survives.
			/// </summary>
			public void Clear()
			{
				this.SetFree();
				this.UserList.Clear();
				this.NpcList.Clear();
				this.UseSupport = false;
			}
			/// <summary>
			/// UserList is left as it is, so guests chosen earlier are still there if SetGuest is
			/// called again later.
			/// </summary>
			public void SetFree()
			{
				this.SlotType = Solleren.Griffon.Network.SLOT_TYPE.FREE;
				this.NpcList.Clear();
				this.UseSupport = false;
			}
			public void SetGuest()
			{
				this.SetGuest(new System.Collections.Generic.SortedList<int, SelectUserInfo>());
			}
			/// <summary>
			/// Stores the caller's list reference, so later changes the caller makes to that list
			/// are seen here. NpcList is not cleared.
			/// </summary>
			public void SetGuest(System.Collections.Generic.SortedList<int, SelectUserInfo> list)
			{
				this.SlotType = Solleren.Griffon.Network.SLOT_TYPE.GUEST;
				this.UserList = list;
				this.UseSupport = false;
			}
			/// <summary>
			/// The net result is type NPC with a fresh empty NpcList and UseSupport false. The
			/// Clear and the assignment act on the list that SetNpc has just created.
			/// </summary>
			public void SetParty()
			{
				this.SetNpc(new System.Collections.Generic.SortedList<int, SelectUserInfo>());
				this.NpcList.Clear();
				this.UseSupport = false;
			}
			public void SetNpc()
			{
				this.SetNpc(new System.Collections.Generic.SortedList<int, SelectUserInfo>());
			}
			public void SetNpc(System.Collections.Generic.SortedList<int, SelectUserInfo> list)
			{
				this.SlotType = Solleren.Griffon.Network.SLOT_TYPE.NPC;
				this.NpcList = list;
				// Support is on only when NPCs were supplied. An empty list gives false.
				this.UseSupport = (list.Count != 0);
			}
			/// <summary>
			/// Returns leader character ids in ascending key order of the sorted list. For example,
			/// GUEST with keys 2 and 0 yields the id for key 0 and then the id for key 2. FREE, and
			/// any type not handled below, yields an empty list.
			/// </summary>
			public System.Collections.Generic.List<System.Nullable<int>> GetSendUserList()
			{
				System.Collections.Generic.List<System.Nullable<int>> list = new System.Collections.Generic.List<System.Nullable<int>>();
				switch (this.SlotType)
				{
				case Solleren.Griffon.Network.SLOT_TYPE.FREE:
					break;
				case Solleren.Griffon.Network.SLOT_TYPE.GUEST:
					foreach (System.Collections.Generic.KeyValuePair<int, SelectUserInfo> current in this.UserList)
					{
						list.Add(current.Value.LeaderCharacterId);
					}
					break;
				case Solleren.Griffon.Network.SLOT_TYPE.NPC:
					foreach (System.Collections.Generic.KeyValuePair<int, SelectUserInfo> current2 in this.NpcList)
					{
						list.Add(current2.Value.LeaderCharacterId);
					}
					break;
				}
				return list;
			}
			/// <summary>
			/// Only NpcList is emptied. SlotType and UseSupport stay, which can turn
			/// IsOpenSupportSelect true.
			/// </summary>
			public void OnInitializeStage()
			{
				this.NpcList.Clear();
			}
		}

		/// <summary>
		/// The status and parameter last received from the server for one room slot.
		/// </summary>
		private class QuestRoomMemberInfo
		{
			public Griffon.mission_protocol.enum_slotstatus status;

			public ulong statusParam;
		}

		public const int MaxInvitationCount = 20;

		public const int MaxSupportCount = 1;

		private const int MaxSlot = 4;

		/// <summary>
		/// Starts with four entries. OnRecvStandbyRoomUpdateSlotDetails replaces it with a larger
		/// array when the server sends more slot details.
		/// </summary>
		private QuestRoomModel.QuestRoomMemberInfo[] members = new QuestRoomModel.QuestRoomMemberInfo[4];

		/// <summary>
		/// The earliest time SetupQuestParam will request quests again. MinValue lets the next call
		/// request immediately.
		/// </summary>
		public System.DateTime timeCanBeRequestedQuestParam = System.DateTime.MinValue;

		/// <summary>
		/// Starts with an empty handler, so Refresh can invoke the event without a null check.
		/// </summary>
		public event System.Action<QuestRoomModel> OnChange = delegate(QuestRoomModel obj)
		{
		};

		/// <summary>
		/// Every slot gets an entry, so the slot queries never read a null element.
		/// </summary>
		public QuestRoomModel()
		{
			this.SlotSetting = new QuestRoomModel.RoomSlotSetting();
			for (int i = 0; i < this.members.Length; i++)
			{
				this.members[i] = new QuestRoomModel.QuestRoomMemberInfo();
			}
		}

		public QuestRoomModel.RoomSlotSetting SlotSetting { get; private set; }

		public bool IsRecommend { get; set; }

		public bool IsHelpQuest { get; set; }

		public bool IsFirstLoaded { get; set; }

		/// <summary>
		/// The shared instance that the database registers under the "QuestRoom" key.
		/// </summary>
		public static QuestRoomModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<QuestRoomModel>("QuestRoom");
		}

		/// <summary>
		/// Clears the slot setting and the quest request throttle. The member slots and IsRecommend
		/// are left unchanged.
		/// </summary>
		public void Reset()
		{
			this.SlotSetting.Clear();
			this.timeCanBeRequestedQuestParam = System.DateTime.MinValue;
			this.IsFirstLoaded = false;
		}

		/// <summary>
		/// Only a cleared quest drops the throttle, so the next SetupQuestParam call fetches fresh
		/// quest data. A failed quest keeps the current wait.
		/// </summary>
		public void OnQuestResult(GriffonData.QuestIdentifier id, bool is_clear)
		{
			if (is_clear)
			{
				this.timeCanBeRequestedQuestParam = System.DateTime.MinValue;
			}
		}

		public void Refresh()
		{
			this.OnChange(this);
		}

		public void Save()
		{
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Returns null for a slot outside the array. GetSlotStatus maps that to CLOSED, and
		/// GetSlotParam maps it to 0.
		/// </summary>
		private QuestRoomModel.QuestRoomMemberInfo GetQuestRoomMemberInfo(int slot)
		{
			if (slot >= 0 && slot < this.members.Length)
			{
				return this.members[slot];
			}
			return null;
		}

		public Griffon.mission_protocol.enum_slotstatus GetSlotStatus(int slot)
		{
			QuestRoomModel.QuestRoomMemberInfo questRoomMemberInfo = this.GetQuestRoomMemberInfo(slot);
			return (questRoomMemberInfo == null) ? Griffon.mission_protocol.enum_slotstatus.CLOSED : questRoomMemberInfo.status;
		}

		public ulong GetSlotParam(int slot)
		{
			QuestRoomModel.QuestRoomMemberInfo questRoomMemberInfo = this.GetQuestRoomMemberInfo(slot);
			return (questRoomMemberInfo == null) ? 0uL : questRoomMemberInfo.statusParam;
		}

		/// <summary>
		/// The array only ever grows. When fewer details arrive than there are slots, the slots
		/// past the last detail keep their previous values. For example, four slots and six details
		/// give a new six-entry array with every entry overwritten. Listeners are notified through
		/// Refresh afterwards.
		/// </summary>
		public void OnRecvStandbyRoomUpdateSlotDetails(Griffon.mission_protocol.roomslotdetail_struct[] details)
		{
			if (this.members.Length < details.Length)
			{
				this.members = new QuestRoomModel.QuestRoomMemberInfo[details.Length];
				for (int i = 0; i < this.members.Length; i++)
				{
					this.members[i] = new QuestRoomModel.QuestRoomMemberInfo();
				}
			}
			for (int j = 0; j < details.Length; j++)
			{
				QuestRoomModel.QuestRoomMemberInfo questRoomMemberInfo = this.members[j];
				questRoomMemberInfo.status = (Griffon.mission_protocol.enum_slotstatus)details[j].status;
				questRoomMemberInfo.statusParam = details[j].value;
			}
			this.Refresh();
		}

		/// <summary>
		/// Counts slots whose status is PLAYER, NPC, ready or NOTREADY. For example, PLAYER,
		/// NOTREADY, CLOSED, CLOSED gives 2.
		/// </summary>
		public int GetRoomPlayerCount()
		{
			int num = 0;
			for (int i = 0; i < this.members.Length; i++)
			{
				QuestRoomModel.QuestRoomMemberInfo questRoomMemberInfo = this.members[i];
				if (questRoomMemberInfo != null)
				{
					switch (questRoomMemberInfo.status)
					{
					case Griffon.mission_protocol.enum_slotstatus.PLAYER:
					case Griffon.mission_protocol.enum_slotstatus.NPC:
					case Griffon.mission_protocol.enum_slotstatus.ready:
					case Griffon.mission_protocol.enum_slotstatus.NOTREADY:
						num++;
						break;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// True only when at least two slots are occupied.
		/// </summary>
		public bool IsCanTemporaryLeave()
		{
			return 1 < this.GetRoomPlayerCount();
		}

		public void OnInitializeStage()
		{
			this.SlotSetting.OnInitializeStage();
		}

		/// <summary>
		/// Nothing happens on the model unless the task completes. On completion the slots are
		/// reset to FREE, the room is stored as not recommended, the game goes to battle, and then
		/// OnResult runs. On failure OnResult is never called.
		/// </summary>
		public static void RequestParticipateAsHelp(System.Action OnResult)
		{
			Solleren.Griffon.Network.GWAPIInterface @interface = NetworkManager.GetInstance().Web.Interface;
			Solleren.IteratorTasks.Task<Solleren.Griffon.Network.ParticipateAsAHelpResponse> task = @interface.ParticipateAsAHelpAsync().OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.ParticipateAsAHelpResponse> t)
			{
				CommunicationWaiting.CloseWnd();
				if (t.IsCompleted)
				{
					Get().SlotSetting.SetFree();
					SetQuestRoomInfo(t.Result.RoomInfo, false);
					Logger.Debug("ParticipateAsHelp " + t.Result.RoomInfo.MasterQuestCode);
					GameMainObject.GoToBattle();
					if (OnResult != null)
					{
						OnResult();
					}
				}
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// A null RoomInfo means no room was matched. In that case OnResult gets false and there is
		/// no battle transition. When a room is matched, the transition runs inside the
		/// EventTrigger's own OnResult, and this method's OnResult is invoked with true directly
		/// afterwards.
		/// </summary>
		public static void RequestQuickMatch(GriffonData.QuestIdentifier quest_id, System.Action<bool> OnResult)
		{
			Solleren.Griffon.Network.GWAPIInterface @interface = NetworkManager.GetInstance().Web.Interface;
			Solleren.IteratorTasks.Task task = @interface.QuickMatchAsync(quest_id.code, 0).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.QuickMatchResponse> t)
			{
				CommunicationWaiting.CloseWnd();
				if (t.IsCompleted)
				{
					Get().SlotSetting.SetFree();
					bool flag = t.Result.RoomInfo != null;
					if (flag)
					{
						SetQuestRoomInfo(t.Result.RoomInfo, false);
						Logger.Debug("QuickMatch " + t.Result.RoomInfo.MasterQuestCode);
						new EventTrigger(new EventQuestParam(quest_id))
						{
							OnResult = delegate
							{
								GameMainObject.GoToBattle();
							}
						}.Event_Quest_Order();
					}
					if (OnResult != null)
					{
						OnResult(flag);
					}
				}
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// With no quest id, AcceptQuest is sent with a null code. An id missing from the quest
		/// table logs an error and shows a dialog, and sends nothing and never calls OnResult. The
		/// dialog leaves battle if a BattleScene exists, otherwise it returns to my room.
		/// </summary>
		public static void RequestQuestChange(System.Nullable<GriffonData.QuestIdentifier> questId, System.Action<Solleren.Griffon.Network.AcceptQuestResponse, System.Nullable<GriffonData.QuestIdentifier>> OnResult)
		{
			if (questId != null)
			{
				GriffonData.QuestTableItem questInfo = QuestTableHelper.GetQuestInfo(questId.Value);
				if (questInfo == null)
				{
					Logger.Error("unknown quest : " + questId.Value.code);
					CommonDialog.Open_Ok(StringTableHelper.GetStringData(1000u, 5u), delegate(CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog)
					{
						if (MonoInstance<BattleScene>.GetInstance() != null)
						{
							MonoInstance<BattleScene>.GetInstance().OnBattleEscape();
						}
						else
						{
							GameMainObject.GoToMyRoom();
						}
						dialog.Close();
					});
					return;
				}
				new EventTrigger(new EventQuestParam(questId.Value))
				{
					OnResult = delegate
					{
						// Hunting-field quests reset the slot setting to FREE before anything
						// else.
						if (questInfo != null && questInfo.is_huntingfield)
						{
							Get().SlotSetting.SetFree();
						}
						// Story quests with quest_potential 0 start the home quest event instead
						// of a server request. On this path OnResult is not called.
						if (questInfo != null && questInfo.is_story && questInfo.quest_potential == 0)
						{
							new EventTrigger().Event_Quest_HomeQuestStart();
						}
						else
						{
							Solleren.Griffon.Network.GWAPIInterface @interface = NetworkManager.GetInstance().Web.Interface;
							Solleren.IteratorTasks.Task task = @interface.AcceptQuestAsync(new System.Nullable<int>(questId.Value.code), 0).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.AcceptQuestResponse> t)
							{
								// The room's master quest id is updated before OnResult runs, so
								// the callback already sees the new quest.
								RoomInfoModel webRoomInfo = UserInfoModel.Get().WebRoomInfo;
								if (webRoomInfo != null)
								{
									webRoomInfo.MasterQuestId = questId.Value;
								}
								CommunicationWaiting.CloseWnd();
								if (OnResult != null)
								{
									OnResult(t.Result, questId);
								}
							});
							NetworkManager.GetInstance().Web.StartTask(task);
							CommunicationWaiting.OpenWnd();
						}
					}
				}.Event_Battle_Standby_QuestChange();
			}
			else
			{
				Solleren.Griffon.Network.GWAPIInterface @interface2 = NetworkManager.GetInstance().Web.Interface;
				Solleren.IteratorTasks.Task task2 = @interface2.AcceptQuestAsync(null, 0).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.AcceptQuestResponse> t)
				{
					CommunicationWaiting.CloseWnd();
					if (OnResult != null)
					{
						OnResult(t.Result, questId);
					}
				});
				NetworkManager.GetInstance().Web.StartTask(task2);
				CommunicationWaiting.OpenWnd();
			}
		}

		/// <summary>
		/// Resetting to FREE makes GetSendUserList send an empty list, so the room is created with
		/// no invitations. The help flag is false.
		/// </summary>
		public static void RequestSimpleRoomMake(GriffonData.QuestIdentifier quest_id, System.Action OnResult)
		{
			QuestRoomModel.Get().SlotSetting.SetFree();
			QuestRoomModel.RequestRoomMake(quest_id, false, OnResult);
		}

		/// <summary>
		/// Runs after the quest order event. When the user is in a party, the room is created from
		/// the channel with the other members' characters, and the party model then handles the
		/// connection change instead of going to battle. Otherwise a plain room is created and the
		/// game goes to battle. Both paths send the slot type as an int plus GetSendUserList, and
		/// both raise the room-make error event on failure.
		/// </summary>
		public static void RequestRoomMake(GriffonData.QuestIdentifier quest_id, bool helpQuest, System.Action OnResult)
		{
			new EventTrigger(new EventQuestParam(quest_id))
			{
				OnResult = delegate
				{
					QuestRoomModel.RoomSlotSetting slotSetting = QuestRoomModel.Get().SlotSetting;
					Solleren.Griffon.Network.GWAPIInterface @interface = NetworkManager.GetInstance().Web.Interface;
					Solleren.IteratorTasks.Task task;
					if (InstancePartyModel.Get().IsJoinedParty)
					{
						int self_userid = UserInfoModel.Get().Id;
						// Drops the user's own entry by user id. For example, a party of three
						// including the user yields two character ids.
						System.Collections.Generic.List<InstancePartyModel.InstancePartyInfo> list = InstancePartyModel.Get().PartyList.FindAll((InstancePartyModel.InstancePartyInfo obj) => self_userid != obj.UserID);
						System.Collections.Generic.List<System.Nullable<int>> partyCharacterIds = list.ConvertAll<System.Nullable<int>>((InstancePartyModel.InstancePartyInfo input) => input.CharaID);
						task = @interface.CreateRoomFromChannelAsync(quest_id.code, 0, partyCharacterIds, (int)slotSetting.SlotType, slotSetting.GetSendUserList(), helpQuest).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.CreateRoomFromChannelResponse> t)
						{
							CommunicationWaiting.CloseWnd();
							if (t.IsCompleted)
							{
								QuestRoomModel.SetQuestRoomInfo(t.Result.RoomInfo, false);
								UserInfoModel.Get().UpdateCharacterInfo(t.Result.CharacterInfo);
								Logger.Debug("CreateRoom " + t.Result.RoomInfo.MasterQuestCode);
								InstancePartyModel.Get().AsRequestConnectionChange(t.Result.RoomInfo);
								if (OnResult != null)
								{
									OnResult();
								}
							}
						}).OnErrorAsOne(delegate
						{
							new EventTrigger().Event_Error_RoomMake();
						});
					}
					else
					{
						task = @interface.CreateRoomAsync(quest_id.code, 0, (int)slotSetting.SlotType, slotSetting.GetSendUserList(), helpQuest).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.CreateRoomResponse> t)
						{
							CommunicationWaiting.CloseWnd();
							if (t.IsCompleted)
							{
								QuestRoomModel.SetQuestRoomInfo(t.Result.RoomInfo, false);
								UserInfoModel.Get().UpdateCharacterInfo(t.Result.CharacterInfo);
								Logger.Debug("CreateRoom " + t.Result.RoomInfo.MasterQuestCode);
								GameMainObject.GoToBattle();
								if (OnResult != null)
								{
									OnResult();
								}
							}
						}).OnErrorAsOne(delegate
						{
							new EventTrigger().Event_Error_RoomMake();
						});
					}
					NetworkManager.GetInstance().Web.StartTask(task);
					CommunicationWaiting.OpenWnd();
				}
			}.Event_Quest_Order();
		}

		/// <summary>
		/// Invites into the room id held by UserInfoModel, using the current slot type and list.
		/// The returned room info replaces the stored one.
		/// </summary>
		public static void RequestInviteCharactersToRoom(System.Action OnResult)
		{
			int roomID = UserInfoModel.Get().RoomID;
			QuestRoomModel.RoomSlotSetting slotSetting = QuestRoomModel.Get().SlotSetting;
			Solleren.Griffon.Network.GWAPIInterface @interface = NetworkManager.GetInstance().Web.Interface;
			Solleren.IteratorTasks.Task task = @interface.InviteCharactersToRoomAsync(roomID, (int)slotSetting.SlotType, slotSetting.GetSendUserList()).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.InviteCharactersToRoomResponse> t)
			{
				CommunicationWaiting.CloseWnd();
				QuestRoomModel.SetQuestRoomInfo(t.Result.RoomInfo, false);
				if (OnResult != null)
				{
					OnResult();
				}
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// Produces leader character ids in ascending key order, the same way as the GUEST branch
		/// of GetSendUserList.
		/// </summary>
		private static System.Collections.Generic.List<System.Nullable<int>> ConvSendUserList(System.Collections.Generic.SortedList<int, SelectUserInfo> user_list)
		{
			System.Collections.Generic.List<System.Nullable<int>> list = new System.Collections.Generic.List<System.Nullable<int>>();
			foreach (System.Collections.Generic.KeyValuePair<int, SelectUserInfo> current in user_list)
			{
				list.Add(current.Value.LeaderCharacterId);
			}
			return list;
		}

		/// <summary>
		/// Joins the room named by a notification id, stores the room it returns, and goes to
		/// battle.
		/// </summary>
		public static void RequestJoinRoom(int notificationId, System.Action OnResult)
		{
			Solleren.Griffon.Network.GWAPIInterface @interface = NetworkManager.GetInstance().Web.Interface;
			Solleren.IteratorTasks.Task task = @interface.JoinRoomAsync(notificationId).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.JoinRoomResponse> t)
			{
				CommunicationWaiting.CloseWnd();
				QuestRoomModel.SetQuestRoomInfo(t.Result.RoomInfo, false);
				Logger.Debug("JoinRoom " + t.Result.RoomInfo.MasterQuestCode);
				GameMainObject.GoToBattle();
				if (OnResult != null)
				{
					OnResult();
				}
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// A room id of -1 marks the room as provisional. The room token is stored on the currently
		/// selected character, and the recommend flag is saved on the model.
		/// </summary>
		public static void SetQuestRoomInfo(Solleren.Griffon.Network.RoomInfo info, bool isRecommend)
		{
			UserInfoModel.Get().RoomID = info.Id;
			UserInfoModel.Get().ProvisionalRoom = (info.Id == -1);
			UserInfoModel.Get().GetSelectedCharacter().RoomToken = info.Token;
			RoomInfoModel.UpdateFromOutside(info);
			QuestRoomModel.Get().IsRecommend = isRecommend;
		}

		/// <summary>
		/// Uses area 0.
		/// </summary>
		public static System.Collections.IEnumerator SetupQuestParam()
		{
			return QuestRoomModel.SetupQuestParam(0);
		}

		/// <summary>
		/// Outside battle and outside a party, requests are limited. While the stored time is still
		/// in the future, only SetupOpenArea runs and nothing is requested. Otherwise the stored
		/// time moves to now plus UT_Quests. In battle or in a party the limit is cleared, so the
		/// next request made outside goes through at once. The endpoint is then chosen by the same
		/// conditions.
		/// </summary>
		public static System.Collections.IEnumerator SetupQuestParam(int areaID)
		{
			QuestRoomModel model = QuestRoomModel.Get();
			QuestManager questManager = SingletonClass<QuestManager>.GetInstance();
			if (MonoInstance<BattleScene>.GetInstance() != null || InstancePartyModel.Get().IsJoinedParty)
			{
				model.timeCanBeRequestedQuestParam = System.DateTime.MinValue;
			}
			else
			{
				if (model.timeCanBeRequestedQuestParam > System.DateTime.Now)
				{
					questManager.SetupOpenArea();
					yield break;
				}
				model.timeCanBeRequestedQuestParam = System.DateTime.Now;
				// DateTime.Add returns a new value, so the result has to be assigned back.
				model.timeCanBeRequestedQuestParam = model.timeCanBeRequestedQuestParam.Add(ModelConstants.UT_Quests);
			}
			questManager.Register();
			QuestParamManager questParamManager = SingletonClass<QuestParamManager>.GetInstance();
			Solleren.Griffon.Network.GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
			bool result = false;
			Solleren.IteratorTasks.Task task;
			if (MonoInstance<BattleScene>.GetInstance() != null)
			{
				task = api.GetWaitingRoomQuestsAsync(new System.Nullable<int>(areaID), new System.Nullable<int>(0), null, null).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.GetWaitingRoomQuestsResponse> t)
				{
					questParamManager.OnRecvGetWaitingQuestsResponse(t.Result);
					CommunicationWaiting.CloseWnd();
					result = true;
				}).OnErrorAsOne(delegate
				{
					result = true;
				});
			}
			else if (InstancePartyModel.Get().IsJoinedParty)
			{
				// Unlike room creation, this list includes every party member, the user among
				// them.
				System.Collections.Generic.List<int> charas = InstancePartyModel.Get().PartyList.ConvertAll<int>((InstancePartyModel.InstancePartyInfo input) => input.CharaID);
				task = api.GetAcceptableQuestsAsync(areaID, 0, charas).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.GetAcceptableQuestsResponse> t)
				{
					questParamManager.OnRecvGetAcceptableQuestsResponse(t.Result);
					CommunicationWaiting.CloseWnd();
					result = true;
				}).OnErrorAsOne(delegate
				{
					result = true;
				});
			}
			else
			{
				task = api.GetQuestsAsync(new System.Nullable<int>(areaID), new System.Nullable<int>(0), null, null).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.GetQuestsResponse> t)
				{
					questParamManager.OnRecvGetQuestsResponse(t.Result);
					CommunicationWaiting.CloseWnd();
					result = true;
					// Only the plain quest list marks the first load as done.
					model.IsFirstLoaded = true;
				}).OnErrorAsOne(delegate
				{
					result = true;
				});
			}
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
			// The calling coroutine resumes once per frame until a completion or error callback
			// sets the flag.
			while (!result)
			{
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Fetches only the listed quests and bypasses the request limit applied in
		/// SetupQuestParam.
		/// </summary>
		public static System.Collections.IEnumerator UpdateQuestParam(System.Collections.Generic.List<System.Nullable<int>> quest_list)
		{
			bool result = false;
			Solleren.Griffon.Network.GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
			Solleren.IteratorTasks.Task task = api.GetQuestsAsync(null, null, quest_list, null).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.GetQuestsResponse> t)
			{
				SingletonClass<QuestParamManager>.GetInstance().OnRecvUpdateQuestsResponse(t.Result);
				CommunicationWaiting.CloseWnd();
				result = true;
			}).OnErrorAsOne(delegate
			{
				result = true;
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
			while (!result)
			{
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Queries the boss HP ratio for the room's master quest. On completion the ratio is copied
		/// into the cached quest param when the param, its server data and the ratio all exist.
		/// OnComplete receives the ratio even when it is null, but it is not called if the task
		/// fails. No waiting window is opened here.
		/// </summary>
		public static System.Collections.IEnumerator UpdateSharedMonsterHP(System.Action<System.Nullable<int>> OnComplete)
		{
			GriffonData.QuestIdentifier questId = UserInfoModel.Get().WebRoomInfo.MasterQuestId;
			Solleren.Griffon.Network.GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
			bool result = false;
			Solleren.IteratorTasks.Task task = api.GetSharedMonsterBossHpAsync(questId.code, 0).OnComplete(delegate(Solleren.IteratorTasks.Task<Solleren.Griffon.Network.GetSharedMonsterBossHpResponse> t)
			{
				if (t.IsCompleted)
				{
					System.Nullable<int> remainingHpRatio = t.Result.RemainingHpRatio;
					Solleren.Griffon.Quest.QuestParam questParam = QuestParamManager.FindQuestParam(questId);
					if (questParam != null && questParam._serverData != null && remainingHpRatio != null)
					{
						questParam._serverData.RemainingHpRatio = new System.Nullable<int>(remainingHpRatio.Value);
					}
					OnComplete(remainingHpRatio);
				}
				result = true;
			}).OnErrorAsOne(delegate
			{
				result = true;
			});
			NetworkManager.GetInstance().Web.StartTask(task);
			while (!result)
			{
				yield return null;
			}
			yield break;
		}
	}
}
