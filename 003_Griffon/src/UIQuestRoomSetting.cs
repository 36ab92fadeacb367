/*
 * Lets the player choose who fills a quest room: anyone, invited guild members and friends,
 * support members or NPCs, or their party. It then either requests a new room or, inside a battle
 * scene, invites the chosen characters to the current room. Setting QuestID refreshes the help
 * lock and the single-player cover, and Open sets the titles depending on whether a battle scene
 * exists and whether the player is in a party. The invitation and alone flows chain asynchronous
 * requests through callbacks, store the picks in QuestRoomModel's slot setting and end in
 * OnDecision.
 */
using System;
using System.Collections.Generic;
using GriffonData;
using Griffon;
using Griffon.Models;
using UnityEngine;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;
using System.Text;

public class UIQuestRoomSetting : WindowBase
{
	[SerializeField] WindowBase mainView;
	[SerializeField] GameObject filterObject;
	[SerializeField] GameObject disableObject;
	[SerializeField] UILabel titleLabel;
	[SerializeField] UILabel aloneButtonTitleLabel;

    [SerializeField] GameButton withHelpButton;
    [SerializeField] UILabel withHelpLabel;

	QuestIdentifier _questID;


	/// <summary>
	/// クエストのID
	/// </summary>
	public QuestIdentifier QuestID
	{
		get{
			return this._questID;
		}

		set{
			this._questID = value;
			UpdateQuest();
		}
	}


	void Awake()
	{
		// Children start hidden until Open shows the filter and the main view.
		gameObject.SetActiveForChildren(false);
	}


	public override void Open()
	{
		ManageOpen();		
		filterObject.SetActive(true);
		OpenMainView();

		if(MonoInstance<BattleScene>.GetInstance() == null)
		{
			titleLabel.text = StringTableHelper.GetStringData(72u, 6u);
		}
		else
		{
			titleLabel.text = StringTableHelper.GetStringData(72u, 14u);
		}

		if(InstancePartyModel.Get().IsJoinedParty)
		{
			aloneButtonTitleLabel.text = StringTableHelper.GetStringData(72u, 34u);
		}
		else
		{
			aloneButtonTitleLabel.text = StringTableHelper.GetStringData(72u, 27u);
		}

		CharacterInfo chara_info = UserInfoModel.Get().GetSelectedCharacter();
		withHelpLabel.text = string.Format(StringTableHelper.GetStringData(65u, 105u), chara_info.RemainingHelpquestRoomCount);

		EventTriggerExtensions.Event_Quest_Enter_RoomSetting(new EventTrigger(new EventQuestParam(QuestID)));
	}

	public override void Close()
	{
		ManageClose();
		WindowBase.CloseWnd(mainView);
		filterObject.SetActive(false);

		EventTriggerExtensions.Event_Quest_Exit_RoomSetting(new EventTrigger());
	}


	void UpdateQuest()
	{
		QuestTableItem quest_info = QuestTableHelper.GetQuestInfo(this.QuestID);

		if(quest_info != null)
		{
			CharacterInfo chara_info = UserInfoModel.Get().GetSelectedCharacter();
			
			bool is_can_help_quest = (chara_info.RemainingHelpquestRoomCount != 0);

			bool show_disable = (MonoInstance<BattleScene>.GetInstance() != null);

			// Help is locked if any one of these holds: the quest is not helpable, a battle scene
			// exists, or the remaining help room count is zero.
			this.withHelpButton.SetButtonLock(!quest_info.helpable || show_disable || !is_can_help_quest);
			disableObject.SetActive(quest_info.is_single);
		}
		else
		{
			// An unknown quest id covers the room choices and locks help.
			disableObject.SetActive(true);
			this.withHelpButton.SetButtonLock(true);
		}
	}

	
	void OpenMainView()
	{
		WindowBase.OpenWnd(mainView);

		UpdateQuest();
	}

	//---- main button method ---------------------------

	/// <summary>
	/// 確認を押した直後に呼んでくれ
	/// </summary>
	void OnDestinationSelectFromInvitation()
	{
		List<MemberInfoModel> guild_member_list = null;

		// Guild members are fetched first, then friends. Friends not already in the list by Id are
		// appended, so the picker shows each member once, with guild members ahead of friends.
		GetGuildMember((guild_member) => {
			guild_member_list = guild_member;

			GetFriend((friend_list) => {
				for(int i = 0, i_max = friend_list.Count; i < i_max; ++i)
				{
					MemberInfoModel friend_info = friend_list[i];

					if(guild_member_list.Exists(obj => {return obj.Id == friend_info.Id;}) == false)
					{
						guild_member_list.Add(friend_info);
					}
				}

				QuestRoomModel.RoomSlotSetting select_slot = QuestRoomModel.Get().SlotSetting;
				
				// Up to 20 users can be picked, and the current guest list is passed in as the
				// preselection.
				OpenUserList(StringTableHelper.GetStringData(72u, 31u)
					, guild_member_list
					, select_slot.UserList
					, 20
					,
					(select_users, window) => {
						QuestRoomModel.Get().SlotSetting.SetGuest(select_users);

						// Cancel only dismisses the dialog and leaves the user list open for
						// another choice; OK commits through OnDecision and closes the list.
						CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(72u, 33u), GetInvitationUserName())
							, () => { 
								OnDecision(); 
								WindowBase.CloseWnd(window); 
							}
							, () => {}
						);
					}
					);
			});
		});
	}

	/// <summary>
	/// 確認を押した直後に呼んでくれ
	/// </summary>
	void OnDestinationSelectFromAlone()
	{
		// A party member sends the party as it is. Otherwise an empty support list falls back to
		// NPCs, and a non-empty one opens a picker limited to one support member.
		if(InstancePartyModel.Get().IsJoinedParty)
		{
			QuestRoomModel.Get().SlotSetting.SetParty();
            OnDecision();
		}
		else
		{
			GetSupportMemberList((member_list) => {
				if(member_list.Count == 0)
				{
					QuestRoomModel.Get().SlotSetting.SetNpc();
                    OnDecision();
				}
				else
				{
					QuestRoomModel.RoomSlotSetting select_slot = QuestRoomModel.Get().SlotSetting;

					OpenUserList(StringTableHelper.GetStringData(72u, 40u)
						, member_list
						, select_slot.NpcList
						, 1
						,
						(select_users, window) => {
							
							// The action runs at once: it stores the pick as the NPC slot, resets
							// the support list's request time, commits and closes the picker.
							System.Action action = () => 
							{
								QuestRoomModel.Get().SlotSetting.SetNpc(select_users);
								SupportMemberListModel.Get().ResetRequestTime();
								OnDecision();
								WindowBase.CloseWnd(window);
							};
							action();
						}
						);
				}
			});
		}
	}

	//----- private method -----------------------------------------

	void GetGuildMember(System.Action<List<MemberInfoModel>> OnComplete)
	{
		GuildMemberModel model = UserInfoModel.GetGuildMemberInfo();

		if(model != null)
		{
			model.RequestAtQuest(this.QuestID, member_list => {
				UserInfoModel user_info = UserInfoModel.Get();

				// The player's own entry is removed so they cannot invite themselves.
				member_list.RemoveAll(obj => { return obj.Id == user_info.Id;});

				OnComplete(member_list);
			});
		}
		else
		{
			// Without guild member info the callback still runs with an empty list, so the friend
			// step still follows.
			OnComplete(new List<MemberInfoModel>());
		}
	}

	void GetFriend(System.Action<List<MemberInfoModel>> OnComplete)
	{
		FriendListModel.Get().Request(friend_model => {
			OnComplete(friend_model.GetMemberInfoList());
		});
	}	

	void GetSupportMemberList(System.Action<List<MemberInfoModel>> OnComplete)
	{
		Griffon.Models.SupportMemberListModel.Get().Request(member_model => {
			OnComplete(member_model.GetMemberInfoList());
		});
	}

	void OpenUserList(string title, List<MemberInfoModel> list, SortedList<int, SelectUserInfo> select_list, int? max_select_count, System.Action<SortedList<int, SelectUserInfo>, UICommonSimpleMultipleUsersList> OnResult)
	{
		WindowManager.PerformedToCreateAndWindow<UICommonSimpleMultipleUsersList>(
			window => {
				// The window is passed back with the selection so the caller can close it once the
				// choice commits.
				window.OnDecisionOfUsers = (obj) => {OnResult(obj, window);};
				window.Title = title;
				window.RequestOpen(list, select_list, max_select_count);
			}
			, Window.WindowIndex.CommonSimpleMultipleUsersList
			);
	}

	string GetInvitationUserName()
	{
		StringBuilder sb = new StringBuilder();

		QuestRoomModel.RoomSlotSetting slot = QuestRoomModel.Get().SlotSetting;
		// Each name is followed by a comma, and a line break follows every third name unless it is
		// the last; five names A to E give "A,B,C,\nD,E,".
		for(int i = 0, i_max = slot.UserList.Count; i < i_max; ++i)
		{
			sb.Append(slot.UserList.Values[i].UserName);
			sb.Append(",");

            // 名前が長く, ダイアログ外にはみ出してしまうため、3人ごとに改行を送る
            if( i != i_max - 1 && i % 3 == 2 ) {
                sb.Append("\n");
            }
		}

		return sb.ToString();
	}

	void OnDecision()
	{
		// Outside a battle scene a new room is requested without help. Inside one, the chosen
		// characters are invited to the current room, and on completion this window closes, a
		// notice is shown and a standby room update request is sent.
		if(MonoInstance<BattleScene>.GetInstance() == null)
		{
			QuestRoomModel.RequestRoomMake(this.QuestID, false, null);
		}
		else
		{
			QuestRoomModel.RequestInviteCharactersToRoom(() => {
				Close();
				CommonDialog.Open_Ok(StringTableHelper.GetStringData(72u, 15u) , null);

				NetworkManager.SenderCL(obj => obj.request_standbyroom_updateinformation(0));
			});			
		}
	}

	void OnCancle()
	{
		Close();
	}

	void OnDecisionWithHelp()
	{
        QuestRoomModel.RequestRoomMake(QuestID, true, null);
	}

	void OnBtnEveryone()
	{
		QuestRoomModel.Get().SlotSetting.SetFree();
		OnDecision();
	}

	void OnBtnAlone()
	{
		OnDestinationSelectFromAlone();
	}

	void OnBtnInvitationDecision()
	{
		OnDestinationSelectFromInvitation();
	}   
}
