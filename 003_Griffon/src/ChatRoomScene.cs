/*
 * Runs the chat-room scene from start-up to teardown. Start creates the character, stage and block
 * managers and hooks the network receiver. It then refreshes account, settings, notification and
 * quest data, connects to an action server, authenticates and sends a ready request. When the
 * server's standby-room initialize message arrives, ChatRoomInitialize loads the background,
 * members, talk NPCs and trophies, aims the camera, fades in and reports the end of
 * initialization. After the lobby-enter event, ToTopProcess plays a fixed queue of popups and then
 * opens the chat room window. Join, exit and message events keep the member list model and chat
 * log current, and OnDestroy reverses the subscriptions and finalizes the managers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.Manager;
using Game.Stage;
using Game.Blocks;
using Game.NewResources;
using Griffon.Models;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;
using GriffonData;

/// <summary>
/// チャットルームシーン
/// </summary>
public class ChatRoomScene : MonoInstance<ChatRoomScene>
{
	/// <summary>
	/// Instantiated once in BattleInitialization, so it must be assigned in the inspector; Unity's
	/// Instantiate throws on a null original.
	/// </summary>
	[SerializeField]
	private GameObject EffectRootObjectPrefab;
	/// <summary>
	/// Backing field for PossibleCharacterCreate. While it is false, joining members are still
	/// added to the member model, but no character objects are created for them.
	/// </summary>
	private bool _possibleCharacterCreate;

	/// <summary>
	/// Added as a component in Start, so it stays null until Start has run.
	/// </summary>
	public BattleObjectProtocolBundle battleObjectProtocolBandle { get; private set; }

	/// <summary>
	/// Disposed in OnDestroy, so it lives exactly as long as the scene object.
	/// </summary>
	private EffectOwner effectOwner = new EffectOwner();

	/// <summary>
	/// Fetched from NetworkManager on every access, so each subscribe or unsubscribe goes to
	/// whatever receiver the manager returns at that moment.
	/// </summary>
	private DispatcherClient Receiver
	{
		get
		{
			return NetworkManager.GetInstance().GetReceiver();
		}
	}

	/// <summary>
	/// Set from the background's music id when the background loads. ToTopProcess cross-fades to it
	/// only when it is nonzero, so 0 means no cross-fade.
	/// </summary>
	public int ChatRoomBGM { get; set; }

	/// <summary>
	/// Applied only when the room mode is WantedGuildRoom; every other mode uses a zero offset, and
	/// OnDestroy resets the offset to zero.
	/// </summary>
	[SerializeField]
	private Vector3 WantedGuildRoomCameraOffset = new Vector3(-1, 0, 0);

	/// <summary>
	/// Only the AUTO_LEFT guild state does any work; NOT_JOINED and JOINED end at once, as does any
	/// state value outside these three.
	/// </summary>
	public IEnumerator UserInfoEvent()
	{
		var user_info = UserInfoModel.Get();
		switch ((GUILD_JOINED_STATE)user_info.GuildJoinedState)
		{
			case GUILD_JOINED_STATE.NOT_JOINED:
				yield break;
			case GUILD_JOINED_STATE.AUTO_LEFT:
				// question_result records the player's reply: 0 means no matching word before the
				// drama ended, 1 means return to the old guild, and 2 means find a new one.
				var question_result = 0;
				var pre_guild_id = 0;
				//一定時間リクエストが無かった場合は予定確認終了
				yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 3000, (word, ui) =>
				{
					// The callback returns true once a word is handled and false otherwise. A word
					// such as "/guild_return_new_x" fails the first prefix, matches the second and
					// gives 2.
					if (word.StartsWith("/guild_return_back"))
					{
						question_result = 1;
						return true;
					}
					if (word.StartsWith("/guild_return_new"))
					{
						question_result = 2;
						return true;
					}
					return false;
				}));
				// A result of 0 matches no case, so the coroutine ends without a request or a
				// follow-up drama.
				switch (question_result)
				{
					case 1:
						{
							var web_result = false;
							// The callback only sets a flag, and the loop below yields one frame
							// at a time until it is set; nothing here limits how long that takes.
							UserInfoModel.Get().GuildComeBack(() =>
							{
								web_result = true;
							});
							while (!web_result)
							{
								yield return null;
							}
						}
						if (user_info.GuildId == pre_guild_id)
						{
							yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 3011));
						}
						else
						{
							yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 3012));
						}
						break;
					case 2:
						{
							var web_result = false;
							// Both null arguments are passed as they are; only the third callback
							// matters here, since it releases the wait loop.
							UserInfoModel.RequestJoinGuild(null, null, () =>
							{
								web_result = true;
							});
							while (!web_result)
							{
								yield return null;
							}
						}
						// Once the join request has finished, the follow-up drama depends on
						// whether the user is now master.
						if (user_info.IsMaster())
						{
							yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 3021));
						}
						else
						{
							yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 3022));
						}
						break;
				}
				break;
			case GUILD_JOINED_STATE.JOINED:
				yield break;
		}
	}

	private void NotificationAction(NotificationModel model)
	{
		StartCoroutine(NotificationActionProcess());
	}

	/// <summary>
	/// Runs the queued notifications one at a time, in list order, waiting for each handler to
	/// finish. Polling is switched off and the action flag is set for the whole run. Read marks are
	/// flushed and the list is cleared only after the loop, so no handler changes the list while
	/// foreach walks it.
	/// </summary>
	private IEnumerator NotificationActionProcess()
	{
		var model = NotificationModel.Get();
		model.DisablePolling = true;
		model.IsDuringActionEvent = true;

		foreach(var info in model.NotificationActionList)
		{
			switch (info.Kind)
			{
				case NOTIFICATION_KIND.NOTIFICATION_KIND_FORCE_KICK_MEMBER:
					//強制退会通知
					yield return StartCoroutine(BanishedFromGuild(info));
					break;
				case NOTIFICATION_KIND.NOTIFICATION_KIND_LEADERSHIP_CONFIRM_REQUEST:
					//ギルドマスター任命承認申請通知
					yield return StartCoroutine(OfferToBeMasterProcess(info));
					break;
				case NOTIFICATION_KIND.NOTIFICATION_KIND_LEVEL_UP_COMMUNITY:
					//コミュランクアップ通知
					yield return StartCoroutine(UserRankUpDisplay(info));
					break;
				// Kinds with no handler are skipped, but they are still cleared with the rest of
				// the list below.
				default:
					break;
			}
		}
		// The flush comes before the clear so that read marks stacked by handlers, such as the one
		// in UserRankUpDisplay, are sent first.
		yield return StartCoroutine(model.FlushMarkAsRead());
		model.ClearNotificationActionList();

		model.DisablePolling = false;
		model.IsDuringActionEvent = false;
	}

	/// <summary>
	/// ギルド追放の表示
	/// </summary>
	/// <param name="info"></param>
	/// <returns></returns>
	private IEnumerator BanishedFromGuild(NotificationModelInfo info)
	{
		// First plays the kick message, then waits for a guild join request to finish, then plays
		// the closing message; each step starts only when the one before it has ended.
		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 200));
		{
			var is_join_guild = false;
			UserInfoModel.RequestJoinGuild(null, null, () =>
			{
				is_join_guild = true;
			});
			while (!is_join_guild)
			{
				yield return null;
			}
		}
		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 210));
	}

	/// <summary>
	/// ギルマス任命承認申請の表示
	/// </summary>
	/// <param name="info"></param>
	/// <returns></returns>
	private IEnumerator OfferToBeMasterProcess(NotificationModelInfo info)
	{
		// Plays the request drama, then opens an OK/Cancel dialog. Both buttons set is_answered,
		// but only OK sets is_authorization.
		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.GuildMessage, 50));
		var is_authorization = false;
		var is_answered = false;
		CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(58, 2005), () =>
		{
			is_authorization = true;
			is_answered = true;
		}, () =>
		{
			is_answered = true;
		});
		while (!is_answered)
		{
			yield return null;
		}

		if (is_authorization)
		{
			// Neither request is awaited, so the coroutine returns as soon as the request is sent.
			// The follow-up drama plays whenever the authorization callback fires, which may be
			// while later notifications are being handled.
			UserInfoModel.RequestAuthorizationForMaster(() =>
			{
				UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 70);
			});
		}
		else
		{
			UserInfoModel.RequestDisavowalForMaster(null);
		}
	}

	/// <summary>
	/// コミュランクアップアニメ表示
	/// </summary>
	private IEnumerator UserRankUpDisplay(NotificationModelInfo info)
	{
		// The create callback assigns wnd even when it is null, so a failed creation leaves
		// rankupWindow null and the wait below runs until its timeout.
		var rankupWindow = (UIUserRankUp)null;
		WindowManager.PerformedToCreateAndWindow<UIUserRankUp>((wnd) =>
		{
			if (wnd != null)
			{
				wnd.Setup(UserInfoModel.Get().Rank);
				wnd.Open();
			}
			rankupWindow = wnd;
		},Window.WindowIndex.UserRankUp);

		//ウィンドウオープンを待つ
		var timeOut = 5f;
		while (rankupWindow == null && timeOut > 0f)
		{
			timeOut -= Time.deltaTime;
			yield return null;
		}

		//ウィンドウが閉じるのを待つ
		if (rankupWindow != null)
		{
			while (rankupWindow.IsOpen())
			{
				yield return null;
			}
			// A read mark is stacked only if the window opened and then closed. On a timeout
			// nothing is stacked, yet the notification list is still cleared after the loop.
			NotificationModel.Get().StackMarkAsRead(info.Id);
		}
	}

	/// <summary>
	/// 初心者向けのPVPナビ表示
	/// </summary>
	/// <returns></returns>
	private IEnumerator PvpNavigationForBeginner()
	{
		// Four gates must all pass: a PVP session value exists, the vs menu is released, no
		// character is above the beginner potential threshold, and this is the first time today.
		if (!ScheduleModel.Get().IsInPvpSession().HasValue)
		{
			yield break;
		}

		if (EventScriptTutorial.IsReleasedVsMenu() == false)
		{
			yield break;
		}

		// The loop finds the highest potential among all characters, starting from 0, so an empty
		// list leaves 0. With a threshold of 10 and potentials of 3 and 12, the maximum is 12,
		// which exceeds 10, and the navigation is skipped.
		var max_potential = 0;
		var chara_list = UserInfoModel.Get().CharacterList;
		var m = chara_list.Count;
		for (int i = 0; i < m; i++)
		{
			if (max_potential < chara_list[i].Potential)
			{
				max_potential = chara_list[i].Potential;
			}
		}

		if (ClientSettingsDataHelper.Tutorial.PvpBeginnerPotential < max_potential)
		{
			yield break;
		}

		if (EventOnceDay.IsFirstByDayAndTime(EventOnceDay.OnceDayType.PvpBeginnerNavi) == false)
		{
			yield break;
		}

		yield return StartCoroutine(UICharacterDrama.WaitForPlay(CharacterDramaConstants.PvpNavigationForBeginner, 0));
		// The daily key is updated only after the drama has finished, so a run that stops during
		// the drama can show it again the same day.
		EventOnceDay.UpdateTimeKey(EventOnceDay.OnceDayType.PvpBeginnerNavi);
	}

	#region PrivateMethod

	/// <summary>
	/// Awake
	/// </summary>
	private void Awake()
	{
		// Registered in Awake so that other scripts can reach the instance before Start runs.
		SetInstance(this);
	}

	public bool PossibleCharacterCreate
	{
		get
		{
			return _possibleCharacterCreate;
		}
		set
		{
			// All members are loaded only when the value changes from false to true. Setting true
			// again does nothing, and setting false does not remove characters that already exist.
			if (_possibleCharacterCreate != value && value == true)
			{
				LoadRoomMembers();
			}
			_possibleCharacterCreate = value;
		}
	}


	/// <summary>
	/// Start
	/// </summary>
	private void Start()
	{
		// The coroutine runs at once up to its first yield, so the effect root is instantiated
		// before the bundle component is added below.
		StartCoroutine(BattleInitialization());

		// Stops the device from sleeping while the scene is active; OnDestroy restores the system
		// setting.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		battleObjectProtocolBandle = gameObject.AddComponent<BattleObjectProtocolBundle>();
	}

	private void Update()
	{
		UpdateNowWriting();
	}

	/// <summary>
	/// バトル初期化
	/// </summary>
	private IEnumerator BattleInitialization()
	{
		// The managers are created one frame after start, in the order Chara, Stage, Block;
		// OnDestroy finalizes them in reverse order.
		Logger.Debug("Battle:Start ===");

		Instantiate(EffectRootObjectPrefab);

		DebugManager.OnSceneStartCreateDebugInfo();

		yield return null;
		ManagerBase<CharaManager>.SetInstance(new CharaManager());
		ManagerBase<CharaManager>.GetInstance().InitializeManager();

		ManagerBase<StageManager>.SetInstance(new StageManager());
		ManagerBase<StageManager>.GetInstance().InitializeManager();

		ManagerBase<BlockManager>.SetInstance(new BlockManager());
		ManagerBase<BlockManager>.GetInstance().InitializeManager();

		// Another frame passes before the receiver handlers and model hooks are attached.
		yield return null;


		PresetChatModel.Get().OnRepostError += OnRepostError;
		PresetChatModel.Get().OnStartChatScene();

		SetupReceiverInChatRoom();

		NetworkManager.GetInstance().OnDisconnectedActionServer += OnDisconnectedActionServer;

		NetworkManager.GetInstance().GetReceiver().chat_standbyroom_initialize += OnRecvChatRoomInitialize;
		// Stage data loads go to the manager's own LoadFieldData, and the stage switch callback is
		// cleared for this scene.
		ManagerBase<StageManager>.GetInstance().onLoadData = ManagerBase<StageManager>.GetInstance().LoadFieldData;
		ManagerBase<StageManager>.GetInstance().onStageSwitch = null;

		var user_info = UserInfoModel.Get();

		// If user info needs a refresh, Startup runs only from the request callback, so it sees
		// the new data.
		if (user_info.RequestUpdateForUserInfoInHome)
		{
			user_info.Request(obj => this.Startup());
		}
		else
		{
			Startup();
		}

		// 討伐フレンド探し募集 開催情報取得
		EventMonsterModel.Get().Request();
	}

	private void Startup()
	{
		// After WaitInfoSetup, picks the server. A fixed host and port take priority. Otherwise
		// the model's target room is used and then reset, so each target is used once. With
		// neither, the scene goes home and returns before the shop check and the lobby event.
		StartCoroutine(WaitInfoSetup(() =>
		{
			//リクエストされたチャットルームの受付がなければ接続しない
			if (GameMainObject.UseFixedActionSv)
				StartCoroutine(ConnectAndAuth(GameMainObject.ActionSvHost, GameMainObject.ActionSvPort));
			else
			{
				var targetRoom = ChatRoomModel.Get().TargetRoomServer;
				if (targetRoom != null)
				{
					StartCoroutine(ConnectAndAuth(targetRoom.Host, targetRoom.Port));
					ChatRoomModel.Get().ResetTargetRoom();
				}
				else
				{
					Logger.Error("ChatRoomServer is nothing!");
					SceneManager.RequestScene("HomeScene");
					return;
				}
			}

			CPShopModel.Get().CheckForPendingPurchase();
			StartCoroutine(StartCPShopListener());

			// WaitStartup begins only when the lobby-enter event reports its result.
			EventTriggerExtensions.Event_Scene_Enter_ChatLobby(new EventTrigger
			{
				OnResult = () => StartCoroutine(WaitStartup())
			});
		}));
	}

	/// <summary>
	/// Each refresh is awaited before the next one starts. Quest parameters are fetched only if
	/// they were not loaded before, and OnComplete is called once, after every step has finished.
	/// </summary>
	private IEnumerator WaitInfoSetup(Action OnComplete)
	{
		//トークンの更新
		yield return StartCoroutine(AccountModel.Get().UpdateToken());
		//設定の更新
		yield return StartCoroutine(SettingsModel.Get().RequestAndWait(null));
		//通知の取得
		yield return StartCoroutine(NotificationModel.Get().WaitNotificationUpdate());
		//ギルド自動退去確認のための待機
		yield return StartCoroutine(UserInfoModel.WaitToGuildInfoValid());

		//クエストパラーメーターを最初に取得
		if (!QuestRoomModel.Get().IsFirstLoaded)
		{
			yield return StartCoroutine(QuestRoomModel.SetupQuestParam());
		}

		// コミュ共有モンスターキャンペーン時間(起動直後)
		yield return StartCoroutine(SharedMonsterCampaignTimeModel.RequestAndWait());

		OnComplete();
		yield break;
	}

	private IEnumerator WaitStartup()
	{

		// Network errors are shown and dismissed before the guild state event runs.
		if (NetworkManager.GetInstance() != null)
		{
			yield return StartCoroutine(NetworkManager.GetInstance().ErrorDisplay());
		}

		yield return StartCoroutine(UserInfoEvent());

		ToTop();
		yield break;
	}

	/// <summary>
	/// Uses the string forms because Unity's StopCoroutine(string) stops only coroutines started by
	/// name. A second call therefore restarts ToTopProcess from the beginning instead of running
	/// two copies.
	/// </summary>
	public void ToTop()
	{
		StopCoroutine("ToTopProcess");
		StartCoroutine("ToTopProcess");
	}

	private IEnumerator ToTopProcess()
	{

		// Closes the windows listed for the chat room before any popup in the sequence opens.
		WindowManager.Close(GameMainObject.GetCloseUIList(Window.WindowIndex.ChatRoom));

		yield return StartCoroutine(ScheduleModel.Get().WaitForRequestSchedule());
		// The rookie stamp sheet runs while rookie bonuses remain. Otherwise the normal sheet runs
		// only when the selected character's tutorial state has reached TutorialProgress_3, and if
		// neither holds no sheet is shown.
		if(UserInfoModel.Get().RemainingRookieBonuses != 0)
		{
			yield return StartCoroutine(StampSheetModel.Get(STAMP_TYPE.STAMP_TYPE_ROOKIE_STAMP_SHEET_RESOURCE).StampSheetProcess());
		}
		else if (EventTutorialConstants.TutorialProgress_3 <= UserInfoModel.Get().GetSelectedCharacter().StateId)
		{
			yield return StartCoroutine(StampSheetModel.Get(STAMP_TYPE.STAMP_TYPE_NORMAL_STAMP_SHEET).StampSheetProcess());
		}
		yield return StartCoroutine(AppInstallRewardModel.Get().OpenAppInstallRewardForChatRoomScene());
		yield return StartCoroutine(FriendSupportInformationModel.Get().FriendSupportProcess());
		// Notifications are handled here, after the reward and friend-support popups and before
		// the home event.
		yield return StartCoroutine(NotificationActionProcess());
		yield return StartCoroutine(GameMainObject.HomeEvent(
				(obj) => EventTriggerExtensions.Event_Scene_GoToChatLobby(obj)
				));

		//初心者向けのPVPナビ表示
		yield return StartCoroutine(PvpNavigationForBeginner());

		//ログイン告知（シーン表示後）
		yield return StartCoroutine(LoginAnnouncementModel.Get().LoginAnnouncementProcess());
		
		// The chat room window opens only after every popup in the sequence has finished.
		WindowManager.PerformedToCreateAndWindow<ChatRoomWindow>((window) =>
		{
			WindowBase.OpenWnd(window);
		}, Window.WindowIndex.ChatRoom);

		if (ChatRoomBGM != 0)
		{
			SoundManager.CrossFadeBGM(ChatRoomBGM);
		}
		yield break;
	}

	private void LateUpdate()
	{
		// The null check covers the frames before BattleInitialization has created CharaManager.
		if (ManagerBase<CharaManager>.GetInstance() != null) { ManagerBase<CharaManager>.GetInstance().OnUpdate(); }
	}

	/// <summary>
	/// Finalizes the three managers without null checks, so this relies on BattleInitialization
	/// having created them. The managers are finalized before the server is disconnected and the
	/// receiver handlers are removed.
	/// </summary>
	public void OnDestroy()
	{
		EventTriggerExtensions.Event_Scene_Exit_ChatLobby(new EventTrigger());

		effectOwner.Dispose();
		WindowManager.Delete(Window.WindowIndex.ChatRoom);
		//シーンがブラックアウトしないようにキャッシュをクリア
		if (ManagerBase<CharacterObjectCache>.GetInstance() != null)
		{
			ManagerBase<CharacterObjectCache>.GetInstance().ClearCache();
		}
		CameraUtil.SetTargetOffset(Vector3.zero);
		ManagerBase<BlockManager>.GetInstance().FinalizeManager();
		ManagerBase<StageManager>.GetInstance().FinalizeManager();
		ManagerBase<CharaManager>.GetInstance().FinalizeManager();
		NetworkManager.GetInstance().DisconnectServer();

		RemoveReceiverInChatRoom();

		PresetChatModel.Get().OnRepostError -= OnRepostError;
		NetworkManager.GetInstance().GetReceiver().chat_standbyroom_initialize -= OnRecvChatRoomInitialize;
		NetworkManager.GetInstance().OnDisconnectedActionServer -= OnDisconnectedActionServer;
		SoundManager.ResetSE2DListenerPosition();

		// The instance is removed only after every event handler has been detached.
		RemoveInstance();

		GachaModel.Get().DeleteProduction();
		ChatRoomMemberListModel.Get().LeaveRoom();

		InstancePartyModel.Get().Clear();

		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}

	/// <summary>
	/// Waits for any earlier connection to drop, then connects. It then waits for the connection
	/// and for a non-null auth result before sending the ready request.
	/// </summary>
	private IEnumerator ConnectAndAuth(string host, int port)
	{
		while (NetworkManager.GetInstance().IsConnect)
		{
			yield return null; // 前回のただの最後待ち
		}
		Logger.Debug("ConnectAndAuth(" + host + "," + port + ")");
		NetworkManager.GetInstance().isChatConnect = true;
		NetworkManager.GetInstance().ConnectServer(host, port);
		while (!NetworkManager.GetInstance().IsConnect)
		{
			yield return null; // 接続待ち
		}

		while (NetworkManager.GetInstance().AuthResult == null)
		{
			yield return null; // 認証待ち
		}

		if (UserInfoModel.Get().IsValidRoomToken())
		{
			SendRequestReady();
		}
		else
		{
			SendRequestReady();
		}
	}

	private void SendRequestReady()
	{
		Logger.Debug(" => request_ready(" + CharaManager.GetInstance().SelfObjectID + ")");
		// Inside the sender callback, a four-element private flag array is sent with only its
		// first element set. The ready request carries CharaManager's current self object id.
		NetworkManager.SenderCL((sender) =>
		{
			var flag = new uint[4];
			flag[0] = 17u;
			sender.update_privateflag(0u, flag);

			var objectid = CharaManager.GetInstance().SelfObjectID;

			sender.Sendrequest_ready(objectid);
		});
	}

	private void OnDisconnectedActionServer()
	{
		Logger.Warning("Disconnected from actionserver!");
		GoToHome();
	}

	private void GoToHome()
	{
		Logger.Warning("GoToHome");
		SceneManager.RequestScene("HomeScene");
	}

	private void SetupReceiverInChatRoom()
	{
		// Each handler attached here has a matching removal in RemoveReceiverInChatRoom; the two
		// methods must stay paired.
		InstancePartyModel.Get().SetupReceiverInChatRoom(Receiver);


		Receiver.chat_joinplayer += OnRecvJoinNewPlayer;
		Receiver.exit_player += OnRecvExitPlayer;
		
		Receiver.pop_message += OnPopChatRoomMessage;
		Receiver.pop_shout += OnPopShoutMessage;
	}

	private void RemoveReceiverInChatRoom()
	{
		InstancePartyModel.Get().RemoveReceiverInChatRoom(Receiver);

		Receiver.exit_player -= OnRecvExitPlayer;
		Receiver.chat_joinplayer -= OnRecvJoinNewPlayer;
		
		Receiver.pop_message -= OnPopChatRoomMessage;
		Receiver.pop_shout -= OnPopShoutMessage;
	}

	private void OnPopChatRoomMessage(uint messageType, uint objectId, string message)
	{
		// System, news and admin messages are logged whoever sent them. Every other type is logged
		// only when the sender is a known member, so messages from unknown object ids are dropped.
		switch ((enum_message_type)messageType)
		{
			case enum_message_type.MSG_FROM_QSSERVER:
				//システムメッセージ
				ChatLogModel.GetStandbyRoomChat().AddChatRoomSystemMessage(message);
				break;
			case enum_message_type.news:
				//NEWS
				ChatLogModel.GetStandbyRoomChat().AddChatRoomNewsMessage(message);
				break;
			case enum_message_type.MSG_FROM_ADMIN:
				//運営メッセージ
				ChatLogModel.GetStandbyRoomChat().AddChatRoomAlertMessage(message);
				break;
			default:
				var member = ChatRoomMemberListModel.Get().GetMember(objectId);
				if (member != null)
				{
					ChatLogModel.GetStandbyRoomChat().AddChatRoomMessage((enum_message_type)messageType, objectId, member.Name, message);
				}
				break;
		}
	}

	private void OnPopShoutMessage(shout_message_struct[] messageList)
	{
		ChatLogModel.GetStandbyRoomChat().AddShoutMessage(messageList);
	}
	
	private void OnRecvChatRoomInitialize(uint channeldid, uint selfobjectid, backgroundparam_struct background, chatroomcharacterinformation[] players, guilditem_trophy_struct[] trophys)
	{
		// The channel id is not passed on; loading continues in a coroutine so the receiver
		// callback returns at once.
		StartCoroutine(_OnRecvChatRoomInitialize(selfobjectid, background, players, trophys));
	}
	private IEnumerator _OnRecvChatRoomInitialize(uint selfobjectid, backgroundparam_struct background, chatroomcharacterinformation[] players, guilditem_trophy_struct[] trophys)
	{
		Logger.Debug(" <= chatroom_initialize(" + selfobjectid + "," + background.modelid + "," + background.musicid + "," + players.Length + ")");
		// Steps the initializer by hand, yielding one frame for each of its yields.
		var loading = ChatRoomInitialize(selfobjectid, background, players, trophys);
		while (loading.MoveNext()) yield return null;
	}

	private void OnCallTalkChat(uint playerobjectid, string message)
	{
		var member = ChatRoomMemberListModel.Get().GetMember(playerobjectid);
		if (member != null)
		{
			ChatLogModel.GetStandbyRoomChat().AddChatRoomMessage(enum_message_type.MSG_CHAT, playerobjectid, member.Name, message);
		}
	}

	private void OnRepostError(PresetChatModel.ChatErrorType type)
	{
		// TargetNotFind picks one string entry; every other error type picks the other.
		string msg = type == PresetChatModel.ChatErrorType.TargetNotFind ? StringTableHelper.GetStringData(75, 100) : StringTableHelper.GetStringData(75, 101);
		ChatLogModel.GetStandbyRoomChat().AddChatRoomSystemMessage(msg);
	}

	private void OnRecvJoinNewPlayer(chatroomcharacterinformation pi)
	{
		Logger.Debug(" <= join_newplayer(" + pi.objectid + ")");
		_OnRecvJoinNewPlayer(pi);
	}
	/// <summary>
	/// The member is always recorded in the model. A character is created only when
	/// PossibleCharacterCreate is true, using the info the model now holds for that member.
	/// </summary>
	private void _OnRecvJoinNewPlayer(chatroomcharacterinformation pi)
	{
		var model = ChatRoomMemberListModel.Get();
		model.JoinMember(pi);

		if (PossibleCharacterCreate)
		{
			LoadRoomMember(CharaManager.GetInstance().SelfObjectID, model.GetMember(pi.objectid));
		}
	}

	/// <summary>
	/// Removes the member from the model and asks CharaManager to delete the matching character.
	/// </summary>
	private void OnRecvExitPlayer(uint removeobjectid)
	{
		Logger.Debug(" <= exit_player(" + removeobjectid + ")");
		var model = ChatRoomMemberListModel.Get();
		model.ExitMember(removeobjectid);
		CharaManager.GetInstance().RequestDelete(removeobjectid);
	}

	/// <summary>
	/// Releases all resources first, then loads the background. The self object id is stored before
	/// the members are added. The self character is created at once, whatever
	/// PossibleCharacterCreate says; the other members wait until that flag turns true.
	/// </summary>
	private IEnumerator ChatRoomInitialize(uint selfObjectID, backgroundparam_struct background, chatroomcharacterinformation[] players, guilditem_trophy_struct[] trophys)
	{
		ResourcesManager.ReleaseAllResources();

		GameMainObject.GetInstance().NowBattleMode = ROOM_TYPE.STANDBY_ROOM;

		var waitBackground = LoadBackgroundForChatRoom(background);
		while (waitBackground.MoveNext()) yield return null;

		//MyPlayerObjectID
		CharaManager.GetInstance().SelfObjectID = selfObjectID;
		var model = ChatRoomMemberListModel.Get();
		foreach (var pi in players)
		{
			model.JoinMember(pi);
		}

		LoadRoomMember(selfObjectID, model.GetMember(selfObjectID));

		var loadTalkNpc = LoadTalkNpcs();
		while (loadTalkNpc.MoveNext()) yield return null;
		TalkNpcTriggerCollisionComponent.InitPlayingFlag();

		var loadTrophys = LoadTrophys(trophys);
		while (loadTrophys.MoveNext()) yield return null;


		ChatRoomWindow chatroomwindow = WindowManager.GetWindow(Window.WindowIndex.ChatRoom) as ChatRoomWindow;
		if (chatroomwindow != null)
		{
			chatroomwindow.CreateShareMonsterCounter();
		}

		// If the self character exists, the camera follows it; otherwise the camera stays on the
		// GameMainObject target set while the background loaded.
		if (CharaManager.GetInstance().SelfObject != null)
		{
			CameraUtil.SetTargetObject(CharaManager.GetInstance().SelfObject.gameObject);
			CameraUtil.FindCameraEffectComponent().Reset();
		}

		if (ChatRoomModel.Get().RoomMode == ChatRoomModel.ChatRoomMode.WantedGuildRoom)
		{
			CameraUtil.SetTargetOffset(WantedGuildRoomCameraOffset);
		}
		else
		{
			CameraUtil.SetTargetOffset(Vector3.zero);
		}

		ChatLogModel.GetStandbyRoomChat().ResetLog();

		//入力受付開始
		if (InputControl.GetInstance() != null)
		{
			InputControl.GetInstance().Pause = false;
		}

		//メモリを少し解放しとく
		Resources.UnloadUnusedAssets();
		//リクエスト読み込んだシーンの号令にする
		MonoInstance<SceneManager>.GetInstance().RequestSceneLoadFinish();


		yield return StartCoroutine(FadeManager.FadeInAndWait());

		// The end-of-initialize message is sent only after the fade-in step.
		NetworkManager.SenderCL((sender) =>
		{
			Logger.Debug(" => end_standbyroom_initialize()");
			sender.Sendend_standbyroom_initialize(0);
		});

		Logger.Debug("ChatRoom.Initialize Done");
		yield break;
	}

	/// <summary>
	/// Loads talk NPCs one by one from the table. Each load callback creates the NPC and hooks its
	/// drama start and end: start pauses input, suspends the player controller, hides other players
	/// and closes the chat window, and end reverses each of these.
	/// </summary>
	private IEnumerator LoadTalkNpcs()
	{
		var npcDatas = DatabaseAsset.GetInstance().Database.TalkNpcTable;
		if (npcDatas == null)
		{
			yield break;
		}

		var npcDatasEnumerator = npcDatas.GetEnumerator();
		TalkNpcTableData npcData;
		while (npcDatasEnumerator.MoveNext())
		{
			npcData = npcDatasEnumerator.Current.Value;
			// The callback reads npcData, which is declared outside the loop. It relies on each
			// load finishing before the next entry is read, and the wait loop below provides that
			// order.
			var waitLoading = SingletonClass<ResourcesManager>.GetInstance().characterDataloader.LoadCharacterAssetBundle(
				(uint)npcData.id, npcData.modelType, npcData.category, npcData.variation,
				(r) =>
				{
					var battle_data = ManagerBase<CharaManager>.GetInstance().CreateTalkNpc(npcData.id) as TalkNpcBattleData;
					if(battle_data != null && battle_data.TriggerCollision != null)
					{
						battle_data.TriggerCollision.OnStartDrama += () =>
						{
							BattleScene.PausePlayerInput(true);
							var pc = ManagerBase<CharaManager>.GetInstance().SelfObject.GetComponent<PlayerController>();
							if(pc != null)
							{
								pc.isUpdateSuspend = true;
							}
							CharaManager.SetVisibleAllPlayerWithoutSelf(false);

							WindowManager.Close(Window.WindowIndex.ChatRoom);
						};
						battle_data.TriggerCollision.OnEndDrama += () =>
						{
							BattleScene.PausePlayerInput(false);
							var pc = ManagerBase<CharaManager>.GetInstance().SelfObject.GetComponent<PlayerController>();
							if(pc != null)
							{
								pc.isUpdateSuspend = false;
							}
							CharaManager.SetVisibleAllPlayerWithoutSelf(true);

							WindowManager.Open(Window.WindowIndex.ChatRoom);
						};
					}
				});
			while (waitLoading.MoveNext()) yield return null;
		}
	}

	private IEnumerator LoadBackgroundForChatRoom(backgroundparam_struct background)
	{
		// A single stage with id 0 holds the server background. Its fields are set directly on the
		// array element, so stage_information is a value type here.
		var stages = new stage_information[1];
		stages[0].stage_noid = 0;
		stages[0].background = background;

		ManagerBase<StageManager>.GetInstance().SetStageInformation(stages);

		int stageid = (int)stages[0].stage_noid;
		var loadWait = ManagerBase<StageManager>.GetInstance().ReloadStagetData(stageid, (obj) =>
		{
			Logger.Error(obj);
		});
		while (loadWait.MoveNext()) yield return null;

		// The camera points at GameMainObject until ChatRoomInitialize retargets it to the self
		// character.
		CameraUtil.SetTargetObject(GameMainObject.GetInstance().gameObject);
		CameraUtil.FindCameraEffectComponent().Reset();

		// The music id is both played and stored, so ToTopProcess can later cross-fade back to it.
		SoundManager.PlayBGM((int)background.musicid, true);
		ChatRoomBGM = (int)background.musicid;
	}


	private IEnumerator LoadTrophys(guilditem_trophy_struct[] svtrophys)
	{
		// Trophies are cleared before the length check, so an empty server list leaves the room
		// with none.
		ChatRoomModel.Get().ClearTrophy();

		if (svtrophys.Length <= 0)
		{
			yield break;
		}

		var loadWait = SingletonClass<ResourcesManager>.GetInstance().LoadTrophys(svtrophys, (svtrophy, data, trophyObj) =>
		{
			// A loaded trophy whose parent field object is found is reparented with an identity
			// local transform and recorded; otherwise it is destroyed.
			if (trophyObj != null)
			{
				//トロフィーの親を検索
				var dummyModel = ManagerBase<StageManager>.GetInstance().FindFieldObject(data.TrophyParentName);
				if (dummyModel != null)
				{
					var transform = trophyObj.transform;
					transform.parent = dummyModel.transform;
					transform.localScale = Vector3.one;
					transform.localPosition = Vector3.zero;
					transform.localRotation = Quaternion.identity;
					ChatRoomModel.Get().AddTrophy(svtrophy, trophyObj);
				}
				else
				{
					Destroy(trophyObj);
				}
			}
		});
		while (loadWait.MoveNext()) yield return null;
	}

	private void LoadRoomMembers()
	{
		LoadRoomMembers(CharaManager.GetInstance().SelfObjectID, ChatRoomMemberListModel.Get());
	}

	private void LoadRoomMembers(uint selfObjectID, ChatRoomMemberListModel model)
	{
		foreach (var info in model.MemberList)
		{
			LoadRoomMember(selfObjectID, info);
		}
	}

	/// <summary>
	/// Existing characters are skipped, so repeated calls do not create duplicates. Only the self
	/// id gets MANUAL control and true for the last argument; every other member is REMOTE.
	/// </summary>
	private void LoadRoomMember(uint selfObjectID, ChatRoomMemberInfo info)
	{
		if (CharaManager.GetInstance().IsExistCharacter(info.ObjectID))
		{
			return;
		}

		CharaManager.GetInstance().CreateChatRoomPlayer(info.ObjectID, info,
			info.ObjectID == selfObjectID ? OBJECT_CONTROL_TYPE.MANUAL : OBJECT_CONTROL_TYPE.REMOTE,
			info.ObjectID == selfObjectID);
	}

	/// <summary>
	/// CPショップを起動時に取得する
	/// </summary>
	/// <returns></returns>
	private IEnumerator StartCPShopListener()
	{
		// A request is sent only when the shop list is empty. The coroutine ends at once without
		// waiting for the response.
		var cpModel = CPShopModel.Get();

		// 取得済みの場合は新規取得はしない
		if (CPShopModel.Get().ShopItemList.Count <= 0)
		{
			cpModel.Request();
		}
		
		yield break;
	}

	/// <summary>
	/// キャラクターのチャット吹き出し入力中状態の更新
	/// </summary>
	private void UpdateNowWriting()
	{
		// Called from Update, so typing indicators refresh every frame.
		CharaManager.UpdateNowWriting();
	}

	#endregion
}
