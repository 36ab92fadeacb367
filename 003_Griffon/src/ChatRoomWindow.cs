/*
 * The main chat room screen. Open lays out the screen for the room mode, refreshes the badge
 * counts, builds name tags for the members already known, and starts friend request polling. While
 * the window is enabled it subscribes to chat log, member, friend request and notification events.
 * Joins and exits keep one name tag per ObjectID. Each speech goes to the log and to a balloon
 * over the speaker. Opened starts a delayed coroutine that allows character creation; Close stops
 * it and clears the flag. Most buttons move to another scene only through PvP or party exit
 * checks.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using System.Collections;
using System.Collections.Generic;
using Griffon.Models;
using Griffon.mission_protocol;
using Game.NewResources;

public class ChatRoomWindow : WindowBase
{
    [SerializeField]
    private UIChatRoomChatLogRoot ChatLog;

    [SerializeField]
    private GameButton backButton;

    [SerializeField]
    private GameObject playerNameRoot;
    [SerializeField]
    private GameObject playerNamePrefab;

    [SerializeField]
    private GameObject balloonRoot;
    [SerializeField]
    private GameObject balloonPrefab;

    [SerializeField]
	private GameObject trophyCounterPrefab;

    /// <summary>
    /// Local position of each trophy counter under its trophy model.
    /// </summary>
    [SerializeField]
    private Vector3 trophyCounterOffset = Vector3.zero;

    [SerializeField]
	private GameButton shopButton;

	[SerializeField]
	private UIStaminaGauge staminaGauge;

    /// <summary>
    /// Holds at most one tag per member ObjectID; JoinNewPlayer, ExitPlayer and ClearPlayerName
    /// keep it in step with the scene objects.
    /// </summary>
    List<ChatRoomCharacterName> nameList = new List<ChatRoomCharacterName>();
    private UIBattlePresetChatList presetChatList;
    /// <summary>
    /// MakeTrophyCounter adds counters here; nothing in this class removes them.
    /// </summary>
    List<UVTileNumber> trophyUVCounterList = new List<UVTileNumber>();

    [SerializeField]
    private UITextFrame myRoomNotifyCountFrame;

    [SerializeField]
    private UITextFrame friendRequestCountFrame;

    [SerializeField]
    private UITextFrame gachaCountFrame;

    [SerializeField]
    private UITextFrame guildNotifyCountFrame;

    [SerializeField]
    private UITextFrame guildBoardUpdateCountFrame;

    [SerializeField]
    private DebugUIControl debugUIControl;

    [SerializeField]
    private GameObject[] normalChatRoomObjects;

    [SerializeField]
    private GameObject[] guildChatRoomObjects;

    /// <summary>
    /// Seconds Opened waits before ChatRoomScene may create characters.
    /// </summary>
    [SerializeField]
    private float createCharacterStartTime = 2f;
    /// <summary>
    /// The coroutine is started and stopped by this name, so that Close can stop a pending wait
    /// with StopCoroutine(string).
    /// </summary>
    private string CreateCharacterStartCoroutineName = "ToCharacterCreationStart";

    /// <summary>
    /// OnDisable removes exactly these handlers, so enabling the window again does not add a second
    /// copy of any handler.
    /// </summary>
    protected virtual void OnEnable()
    {
        ChatLogModel.GetStandbyRoomChat().OnSpeech += OnRecvSpeech;
        ChatLogModel.GetStandbyRoomChat().OnShout += OnRecvShout;
        ChatLogModel.GetStandbyRoomChat().OnChange += OnChatLogUpdate;

        ChatRoomMemberListModel.Get().OnJoin += JoinNewPlayer;
        ChatRoomMemberListModel.Get().OnExit += ExitPlayer;

        FriendRequestListModel.Get().OnChange += OnChangeFriendRequestList;

        ChatRoomNotificationModel.Get().OnChange += OnChangeChatRoomNofitication;
    }

    protected override void OnDisable()
    {
        FriendRequestListModel.Get().OnChange -= OnChangeFriendRequestList;

        ChatRoomMemberListModel.Get().OnExit -= ExitPlayer;
        ChatRoomMemberListModel.Get().OnJoin -= JoinNewPlayer;

        ChatLogModel.GetStandbyRoomChat().OnChange -= OnChatLogUpdate;
        ChatLogModel.GetStandbyRoomChat().OnShout -= OnRecvShout;
        ChatLogModel.GetStandbyRoomChat().OnSpeech -= OnRecvSpeech;

        ChatRoomNotificationModel.Get().OnChange -= OnChangeChatRoomNofitication;

        // The base call comes last, after every subscription made in OnEnable is removed.
        base.OnDisable();
    }

    private void OnChatLogUpdate(ChatLogModel model)
    {
        ChatLog.Refresh();
    }

    public void JoinNewPlayer(ChatRoomMemberInfo info)
    {
        // A member whose tag already exists is ignored, so a join event for a member already added
        // by MakeAllPlayerName makes no second tag.
        if (nameList.Exists(obj => obj.info.ObjectID == info.ObjectID))
        {
            return;
        }
        ChatRoomCharacterName newPlayer = MakePlayerName(info);
        // A failed instantiate, or a prefab without ChatRoomCharacterName, adds nothing to the
        // list.
        if (null != newPlayer)
        {
            nameList.Add(newPlayer);
        }
    }

    public void ExitPlayer(uint objectID)
    {
        // Only the first tag with the ObjectID is deleted; the break matters because removing from
        // a List during foreach would break the enumerator.
        foreach (var item in nameList)
        {
            if (item.info.ObjectID == objectID)
            {
                item.DeleteThisObject();
                nameList.Remove(item);
                break;
            }
        }

        // Also removes labels Unity already reports as destroyed.
        nameList.RemoveAll(obj => obj == null);
    }

    ChatRoomCharacterName MakePlayerName(ChatRoomMemberInfo info)
    {
        // The new tag starts hidden, since its Awake deactivates its root.
        GameObject playerNameObject = (GameObject)Instantiate(playerNamePrefab);
        if (playerNameObject == null)
        {
            return null;
        }
        ChatRoomCharacterName playerName = playerNameObject.GetComponent<ChatRoomCharacterName>();
        if (playerName == null)
        {
            return null;
        }
        // The tag is parented before Setup; its world position is reset here and later set by its
        // own Update.
        playerNameObject.transform.parent = playerNameRoot.transform;
        playerNameObject.transform.position = Vector3.zero;
        playerNameObject.transform.localScale = Vector3.one;
        playerName.Setup(info);
        return playerName;

    }

    void MakeAllPlayerName()
    {
        // Old tags are cleared first, so reopening in another room leaves no stale names.
        ClearPlayerName();
        ChatRoomMemberListModel model = ChatRoomMemberListModel.Get();
        foreach (var item in model.MemberList)
        {
            JoinNewPlayer(item);
        }
    }

    void ClearPlayerName()
    {
        foreach (var item in nameList)
        {
            // Unity's overloaded null check also skips tags whose objects were already destroyed.
            if (null!=item && null != item.gameObject)
            {
                item.DeleteThisObject();
            }
        }
        nameList.Clear();
    }

    void OnRecvSpeech(ChatLogModelInfo chatRoomMessage)
    {
		ChatLog.OnSpeech(chatRoomMessage);
        // If the speaker's character has not spawned, targetData is null and only the log entry
        // appears.
        BattleData targetData = CharaManager.GetInstance().GetCharacterData(chatRoomMessage.ObjectId);
        _MakeSpeechBalloon(targetData, chatRoomMessage.Message);
    }

    void OnRecvShout()
    {
        // A shout rebuilds the whole log and flags the Shout tab.
        this.ChatLog.RefreshChatLog();
        this.ChatLog.ShowChatAlert(UIChatRoomChatLogRoot.ChatFilter.Shout);
    }

    private void _MakeSpeechBalloon(BattleData targetData, string text)
    {
        if (null == targetData)
        {
            return;
        }

        // Any balloon already on the same character is closed first, so a speaker keeps only the
        // newest balloon.
        SpeechBalloon[] ss = balloonRoot.GetComponentsInChildren<SpeechBalloon>();
        foreach (var item in ss)
        {
            if (item.IsSameTarget(targetData))
            {
                item.Anim_Close_Finish();
            }
        }
        GameObject speechBalloonObject = MakeBalloon();
        if (speechBalloonObject == null)
            return;
        SpeechBalloon speechBalloon = speechBalloonObject.GetComponent<SpeechBalloon>();
        if (speechBalloon == null)
            return;
        else
            speechBalloon.SetUp(targetData, text);
    }

    GameObject MakeBalloon()
    {
        GameObject speechBalloonObject = (GameObject)Instantiate(balloonPrefab);
        if (speechBalloonObject == null)
            return null;

        speechBalloonObject.transform.parent = balloonRoot.transform;
		// After parenting, the prefab's local transform is copied so the balloon keeps its
		// authored placement under balloonRoot.
		speechBalloonObject.transform.localPosition = balloonPrefab.transform.localPosition; 
		speechBalloonObject.transform.localScale = balloonPrefab.transform.localScale; 
		speechBalloonObject.transform.localRotation = balloonPrefab.transform.localRotation; 

        return speechBalloonObject;
    }

    void MakeTrophyCounter( GameObject target, int count )
    {
        GameObject trophyCountObject = (GameObject)Instantiate(trophyCounterPrefab);
        if (trophyCountObject == null)
            return;

        UVTileNumber script = trophyCountObject.GetComponent<UVTileNumber>();
        if (script == null)
            return;

        Transform trophyCounterTransform = script.transform;
        // The counter becomes a child of the trophy model and follows it, offset by
        // trophyCounterOffset.
        trophyCounterTransform.parent        = target.transform;
        trophyCounterTransform.localPosition = this.trophyCounterOffset;
        trophyCounterTransform.localScale    = Vector3.one;
        trophyCounterTransform.localRotation = Quaternion.identity;

        script.SetNumber( count.ToString() );
        this.trophyUVCounterList.Add( script );
    }

    public void CreateShareMonsterCounter()
    {
        List<ChatRoomModel.ChatRoomTrophyInfo> list = ChatRoomModel.Get().TrophyList;

        foreach( var trophyInfo in list )
        {
            // One counter per trophy in ChatRoomModel.TrophyList; the count is cast to int before
            // display.
            this.MakeTrophyCounter( trophyInfo.Model, (int)trophyInfo.Info.count );
        }
    }

    public override void Open()
    {
        base.Open();

        DebugUIControl.updateVisible(debugUIControl);

        backButton.SetButtonLock(false);
		// The shop button is locked while the setting disables the CP shop.
		shopButton.SetButtonLock(SettingsModel.Get().IsDisabledCpShop);
        // Opening always hides the my-room badge; OnChangeChatRoomNofitication shows it again on
        // later changes.
        UpdateChatRoomNotifyCount();
        UpdateGachaCount();
        // The layout for the room mode is applied before name tags and the log are built.
        UpdateRoomMode(ChatRoomModel.Get().RoomMode);
        // This coroutine only hides both guild badges, then ends.
        StartCoroutine(UpdateGuildNotifyCount());

		if (this.staminaGauge != null)
		{
			this.staminaGauge.SetupSelf();
		}

        MakeAllPlayerName();
        this.ChatLog.Refresh();

        // Called directly so the badge matches the model now, not only after the model next raises
        // OnChange.
        this.OnChangeFriendRequestList(FriendRequestListModel.Get());
        // The polling coroutine runs on this window's MonoBehaviour, so it stops when this object
        // is disabled or destroyed.
        StartCoroutine(FriendRequestListModel.Get().Polling());
    }

    protected override void Opened()
    {
        base.Opened();
        //2秒程フェードアニメ後にキャラクター生成開始
        StartCoroutine(CreateCharacterStartCoroutineName);
    }

    IEnumerator ToCharacterCreationStart()
    {
        yield return new WaitForSeconds(createCharacterStartTime);
        if (MonoInstance<ChatRoomScene>.GetInstance() != null)
        {
            // The flag is set only if the scene instance still exists when the wait ends.
            MonoInstance<ChatRoomScene>.GetInstance().PossibleCharacterCreate = true;
        }
        yield break;
    }

    public override void Close()
    {
        base.Close();
        // A wait still pending is stopped, so character creation cannot be enabled after the
        // window has closed.
        StopCoroutine(CreateCharacterStartCoroutineName);
        if (MonoInstance<ChatRoomScene>.GetInstance() != null)
        {
            MonoInstance<ChatRoomScene>.GetInstance().PossibleCharacterCreate = false;
        }
    }

    private void OnChangeFriendRequestList(MemberInfoListModel model)
    {
        // A null user list counts as zero, which hides the badge.
        int count = model.Users != null ? model.Users.Count : 0;
        this.friendRequestCountFrame.Hide(count == 0);
        this.friendRequestCountFrame.Text = count.ToString();
    }

    private void UpdateChatRoomNotifyCount()
    {
        if (myRoomNotifyCountFrame == null)
            return;

        myRoomNotifyCountFrame.Hide(true);
    }

    private void OnChangeChatRoomNofitication(ChatRoomNotificationModel model)
    {
        // A count of zero hides the badge; the text is still updated.
        this.myRoomNotifyCountFrame.Hide(model.MyRoomNotifiCount == 0);
        this.myRoomNotifyCountFrame.Text = model.MyRoomNotifiCount.ToString();
    }

    private void UpdateGachaCount()
    {
        if (gachaCountFrame == null)
            return;
        int count = 0;
        StackItemModel itemModel = StackItemModel.Get();
        // Four counts are summed, for example 1 free plus 0 rare plus 2 premium plus 0 shared
        // gives a badge of 3; a total of 0 hides it.
        count += UIGachaTop.DrawFreeGachaCount(itemModel, null);
        count += UIGachaTop.DrawRareGachaCount(itemModel, null);
        count += UIGachaTop.DrawPremiumGachaCount(itemModel, null, null);
        count += UIGachaTop.DrawSharedMonsterCount(null);
        this.gachaCountFrame.Hide(count == 0);
        this.gachaCountFrame.Text = count.ToString();
    }

    private System.Collections.IEnumerator UpdateGuildNotifyCount()
    {
        this.guildNotifyCountFrame.Hide(true);
        this.guildBoardUpdateCountFrame.Hide(true);

        yield break;
    }

    private void UpdateRoomMode(ChatRoomModel.ChatRoomMode room_mode)
    {
        switch( room_mode )
        {
        // WantedGuildRoom shares the normal layout; a mode not listed leaves both object groups as
        // they are.
        case ChatRoomModel.ChatRoomMode.NormalRoom:
        case ChatRoomModel.ChatRoomMode.WantedGuildRoom:
            UIUtility.SetActiveObjects(normalChatRoomObjects, true );
            UIUtility.SetActiveObjects(guildChatRoomObjects , false );
            break;

        case ChatRoomModel.ChatRoomMode.GuildRoom:
            UIUtility.SetActiveObjects(normalChatRoomObjects, false );
            UIUtility.SetActiveObjects(guildChatRoomObjects , true );
            break;
        }
    }

	protected void GoToHomeBtn_Click()
	{
        InstancePartyModel.Get().CheckPartyForExit(() =>
		{
			// The back button is locked before the scene request, so repeated taps cannot request
			// it again.
			backButton.SetButtonLock(true);
			GotoHome();
		});
	}
    private void GotoHome()
    {
        Logger.Warning("GoToHome");
		//マイルームシーンへ
		SceneManager.RequestScene ("HomeScene");
	}

    void MenuBtn_Click()
    {
        WindowManager.PerformedToCreateAndWindow<UIBattleOptionMenu>(wnd =>
        {
            // The option menu is told it was opened from the chat room before it is shown.
            wnd.UserType = UIBattleOptionMenu.OptionUserType.ChatRoom;
            OpenWnd(wnd);
        }, Window.WindowIndex.BattleOptionMenu);
    }

    void Btn_Quest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            // During a temporary leave the quest move is replaced by an OK dialog.
            if (TemporaryLeaveModel.Get().IsTemporaryLeaving)
            {
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(57, 11), null);
            }
            else
            {
                GameMainObject.GoToNormalQuest(false);
            }
        });
    }

    void Btn_Quest2(GameObject gameobject)
    {
        // Unlike Btn_Quest, this goes straight to the quest with true and skips the PvP and
        // temporary leave checks.
        GameMainObject.GoToNormalQuest(true);
    }

    void Btn_Guild(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToGuild(null);
        });
    }

    void Btn_Friend(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToFriend();
        });
    }

    void Btn_Vs(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToVs();
        });
    }

    void Btn_GachaOpen(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToGacha();
        });
    }

    void Btn_GuildBoard(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToGuildBoard(false);
        });
    }

    void Btn_Shop(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            //直接ショップに遷移
            ShopModel.Get().EnterTalk = true;
            GameMainObject.GoToShop();
        });
    }

    void Btn_MemberList(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            WindowManager.PerformedToCreateAndWindow<UIChatRoomMemberList>(window =>
            {
                // Choosing whisper in the member list sets the direct chat target and switches the
                // log to the Direct tab.
                window.OnWhisper = (objectId) =>
                {
                    this.ChatLog.SetDirectChatTarget(objectId);
                    this.ChatLog.ManualTabSwitch(UIChatRoomChatLogRoot.ChatFilter.Direct);
                };
                window.Open();
            }, Window.WindowIndex.ChatRoomMemberList);
        });
    }

    void Btn_Chat(GameObject gameobject)
    {
        // The first callback stores the loaded list in presetChatList, which is passed back in on
        // later presses.
        WindowGenerator.WindowResourceAction<UIBattlePresetChatList>(list => presetChatList = list, list => list.OnOpenChatRoomPresetChat(text =>
        {
            // An empty or null choice sends nothing.
            if (string.IsNullOrEmpty(text) == true)
            {
                return;
            }

            // A picked line is whispered to the Direct tab's target while that tab shows one;
            // otherwise it is the room's talk.
            uint target = this.ChatLog.GetWhisperTarget();
            // Example: with no whisper target, target is 0 and the line goes out as MSG_CHAT with
            // target 0.
            PresetChatModel.Get().RequestTalkForChatRoom(target != 0 ? enum_message_type.wisper : enum_message_type.MSG_CHAT, target, text);
        }), presetChatList, ResourceID.BattlePresetChatList, gameObject);
    }

    void Btn_OpenWantedGuildList(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            WindowManager.CreateAndOpen(Window.WindowIndex.WantedGuildList);
        });
    }

    /// <summary>
    /// タイトル画面へ移動(所持キャラ選択へ)
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_Title(GameObject gameobject)
    {
        string message = null;
        // The confirm message depends on whether the player is in a party.
        if (InstancePartyModel.Get().CheckParty())
        {
            message = StringTableHelper.GetStringData(82, 10001);
        }
        else
        {
            message = StringTableHelper.GetStringData(100, 108);
        }

        // If the string table returns no message, the move happens without a dialog.
        if (string.IsNullOrEmpty(message))
        {
            TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.CharacterSelect);
        }
        else
        {
            CommonDialog.Open_OkCancel(
                message,
                () =>
                {
					TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.CharacterSelect);
                },
                () =>
                {
                    //なにもしない
                }
            );
        }
        
    }

	/// <summary>
	/// マイルームへ戻る
	/// </summary>
	/// <param name="gameobject"></param>
	void Btn_MyRoom( GameObject gameobject )
	{
		InstancePartyModel.Get().CheckPartyForExit(() =>
		{
            GotoHome();
		});
	}


	/// <summary>
	/// ギルドチャットルームへ移動
	/// </summary>
	/// <param name="gameobject"></param>
	void Btn_GuildChatRoom( GameObject gameobject )
	{
		// The move is refused only when the player has no guild and the selected character's
		// tutorial state is below TutorialProgress_3.
		if (!UserInfoModel.Get().IsJoinedGuild() && UserInfoModel.Get().GetSelectedCharacter().StateId < EventTutorialConstants.TutorialProgress_3)
		{
			CommonDialog.Open_Ok( StringTableHelper.GetStringData(58, 2037),null);
			return;
		}

		InstancePartyModel.Get().CheckPartyForExit(() =>
		{
			GameMainObject.GoToGuildChatLobby();
		});
	}


    /// <summary>
    /// チャットルームへの移動
    /// </summary>
    void Btn_NormalChatRoom( GameObject gameobject )
    {
        InstancePartyModel.Get().CheckPartyForExit(() =>
        {
            GameMainObject.GoToChatLobby();
        });
    }

	void Btn_DebugMenu(GameObject gameobject)
	{
		WindowManager.CreateAndOpen(Window.WindowIndex.DebugMenu);
	}

	void Btn_SwitchOnline(GameObject gameobject)
	{
        bool isCanSwitch = true;

        // XOR with true flips OfflineMode on each press.
        GameMainObject.GetInstance().OfflineMode ^= isCanSwitch;
	}

    void Btn_ChatJoinRoom( GameObject gameObject )
    {
        WindowManager.CreateAndOpen( Window.WindowIndex.ChatRoomList );
    }
}
