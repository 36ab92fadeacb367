/*
 * Drives the character-select screen. Awake numbers the slot items from 1 and wires each one to
 * this window's handlers. Open refills the slots from UserInfoModel.CharacterList, locks slots
 * past the World 2 limit and checks for a PvP room to rejoin. Choosing a filled slot sends a
 * select request, loads skill info and then fires an event trigger whose result runs GameStart,
 * which either rejoins the stored room or goes home. Delete mode, the delete confirmation window
 * and leader-select mode share the slot list, and delete mode is switched off whenever leader mode
 * changes. selectSlot and roomInfo are set before SelectCharacterFromSlot and read when its
 * request chain completes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Griffon;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;
using Game.Manager;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public class CharacterSelectWindow : WindowBase
{
	[SerializeField]
	private CharacterDeleteWindow deleteWindow;

	[SerializeField]
	private GameButton deleteModeButton;

	[SerializeField]
	private UILabel deleteModeLabel;

	[SerializeField]
	private WindowBase leaderSelectWindow;

    [SerializeField]
    private UICharacterSelectItem[] selectItemList;

	[SerializeField]
	private GameObject CPRoot;

	[SerializeField]
	private UILabel CPLabel;

    [SerializeField]
    private UIStaminaGauge staminaGauge;

    [SerializeField]
    private GameObject World2SlotCloseFilterRoot;

    [SerializeField]
    private DebugUIControl debugUIControl;

	/// <summary>
	/// 1-based slot of the last chosen item. It is null after Open until a slot is picked, and
	/// GameStart reads .Value, so it must be set by then.
	/// </summary>
	private int? selectSlot;
    private JOB[] characterJobList;
    private bool isDeleteMode = false;
    /// <summary>
    /// 1-based slot recorded by OnCharacterDelete and read by Btn_Yes_Click once the user confirms.
    /// </summary>
    private int selectedRemoveSlot;
	/// <summary>
	/// Room to return to. It is set only when the user accepts the return-PvP popup and cleared at
	/// each CheckReturnPvP, and IsReturnPvP tests it to choose GameStart's path.
	/// </summary>
	private RoomInfo roomInfo = null;

	/// <summary>
	/// Delete confirmation and leader selection are detected from whether their GameObjects are
	/// active, not from separate flags.
	/// </summary>
	private bool isOpenDeleteWindow { get { return deleteWindow.gameObject.activeSelf; } }
	private bool isLeaderSelectMode { get { return leaderSelectWindow.gameObject.activeSelf; } }
	private bool IsReturnPvP { get { return roomInfo != null; } }
	public enum ConfirmWindowType // 사용하지 않음
	{
		CharacterDelete,
		CancelDelete
	};

    private void Awake()
    {
        deleteWindow.gameObject.SetActive(false);

        // Slots are numbered 1..n in inspector order, so the third element of selectItemList gets
        // Slot 3. CharacterInfo.Slot uses the same 1-based numbering.
        int slotCount = 1;
		foreach(var item in selectItemList)
        {
            item.Slot = slotCount++;
            item.OnSelect += OnCharacterSelect;
            item.OnDelete += OnCharacterDelete;
            item.OnCancelDelete += OnCancelCharacterDelete;
            item.OnSelectLeader += OnSelectLeader;
        }
    }

    /// <summary>
    /// Removes the same four handlers Awake added, so the items stop calling into a destroyed
    /// window.
    /// </summary>
    void OnDestroy()
    {
        foreach (var item in selectItemList)
        {
            item.OnSelect -= OnCharacterSelect;
            item.OnDelete -= OnCharacterDelete;
            item.OnCancelDelete -= OnCancelCharacterDelete;
            item.OnSelectLeader -= OnSelectLeader;
        }
    }

	public override void Open()
    {
        // Cleared first so a choice from an earlier opening does not carry over.
        selectSlot = null;

        base.Open();
        deleteWindow.HideDeleteWindow();
        leaderSelectWindow.gameObject.SetActive(false);

        var selected = AccountModel.Get().SelectedWorld;
        var isW2 = selected == GameMainObject.Worlds.W2;
        int w2MaxSlot= ClientSettingsDataHelper.World.World2MaxCharacterSlot;
        for (int i = 0; i < selectItemList.Length; ++i)
        {
            // In World 2 only the first World2MaxCharacterSlot items are usable; with a limit of 2
            // and four items, indices 2 and 3 are locked. IsSlotLock is set before Reset because
            // Reset reads it to decide whether the create button shows.
            selectItemList[i].IsSlotLock = isW2 && !(i < w2MaxSlot);
            selectItemList[i].Reset();
        }

        var charaList = UserInfoModel.Get().CharacterList;

        // Every slot was reset above, so slots with no character stay empty. Each character's Slot
        // must lie between 1 and the number of items.
        foreach (var charaInfo in charaList)
        {
            // 슬롯 번호가 배열의 인덱스보다 1 크기 때문에 1을 뺌.
            var index = charaInfo.Slot - 1;
            selectItemList[index].Set(charaInfo);
        }

        if (staminaGauge != null)
        {
            staminaGauge.SetupSelf();
        }

		// Delete mode starts off, and its button stays locked unless at least one character has no
		// deletion time set.
		SetDeleteMode(false);
		deleteModeButton.SetButtonLock(!IsExistValidCharacter());

        DebugUIControl.updateVisible(debugUIControl);

        CPRoot.SetActive(false);
        CPLabel.cachedGameObject.SetActive(false);

        // The World 2 slot filter is shown only when World 2 is selected.
        UIUtility.SetActive(World2SlotCloseFilterRoot, AccountModel.Get().SelectedWorld == GameMainObject.Worlds.W2);

		new EventTrigger().Event_CharacterSelect_Enter();
		// Runs last, after the slots are filled, because accepting the popup selects a slot
		// through SelectCharacterFromSlot.
		CheckReturnPvP();
    }

	public override void Close()
	{
		base.Close();
		new EventTrigger().Event_CharacterSelect_Exit();
	}

	/// <summary>
	/// Ignored while the delete confirmation is open. Otherwise opens the login window, closes this
	/// one and destroys its GameObject.
	/// </summary>
	void OnCancel()
	{
		if (isOpenDeleteWindow)
			return;

		WindowManager.CreateAndOpen(Window.WindowIndex.Login);
		Close();
        UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>
	/// Reached as the OnResult of the select event trigger after the server accepted the character
	/// and skills loaded. With roomInfo set it rejoins that PvP room, then fades out and enters
	/// battle; otherwise it starts the achievement coroutine and goes home.
	/// </summary>
	void GameStart()
	{
		TitleScene.GetInstance().OnSelectChara(selectSlot.Value);
		
		if (IsReturnPvP)
		{
			PvpRoomModel.ReturnToRoom(roomInfo, delegate(RoomInfoModel obj)
                {
                    FadeManager.FadeOut();
                    GameMainObject.GoToBattle();
                }
                );
		}
		else
		{
			StartCoroutine(UnlockAchievement());

			GameMainObject.GoToHome();
		}
	}

	/// <summary>
	/// Pairs each achievement id with a condition on the guild tutorial flag, the selected
	/// character's tutorial progress state, its second job or guild membership, and hands the map
	/// to UnlockAchievements.
	/// </summary>
	IEnumerator UnlockAchievement()
	{
		// Defers the rest by one frame, so it runs after GoToHome has been called.
		yield return null;
		var charaInfo = UserInfoModel.Get().GetSelectedCharacter();

		var achievements = new Dictionary<string, Func<bool>>();
		achievements.Add("CgkI88Lusu4SEAIQAg", delegate () { return TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.STORY_AFTER_JOINED_GUILD).IsInitial == false; });
		achievements.Add("CgkI88Lusu4SEAIQAw", delegate () { return charaInfo.StateId >= EventTutorialConstants.TutorialProgress_3; });
		achievements.Add("CgkI88Lusu4SEAIQBQ", delegate () { return EventScriptBase.IsSecondJob(charaInfo); });
		achievements.Add("CgkI88Lusu4SEAIQAQ", delegate () { return UserInfoModel.Get().IsJoinedGuild(); });
		achievements.Add("CgkI88Lusu4SEAIQBA", delegate () { return charaInfo.StateId >= EventTutorialConstants.TutorialProgress_2; });

		GooglePlayGamesService.GooglePlayGames.getInstance().UnlockAchievements(achievements);
	}

	/// <summary>
	/// Finds the Id of the character in selectSlot, leaving 0 if none matches. Then it chains
	/// SelectCharacterAsync, marks the character active locally, fetches skill info, and finally
	/// closes the waiting dialog and fires the trigger whose result runs GameStart.
	/// </summary>
	private void SelectCharacterFromSlot()
	{
        int charaId = 0;
        var charaList = UserInfoModel.Get().CharacterList;

        foreach (var charaInfo in charaList)
        {
            if (charaInfo.Slot == selectSlot)
            {
                charaId = charaInfo.Id;
                break;
            }
        }

        var task = NetworkManager.GetInstance().Web.Interface.SelectCharacterAsync(charaId)
            .OnComplete((_task) =>
            {
                UserInfoModel.Get().SelectActiveCharacter(charaId);
            }).ContinueWithTask(() => UserInfoModel.GetSkillsInfoAsync(() =>
                {
                    CommunicationWaiting.CloseWnd();

                    new EventTrigger { OnResult = GameStart }.Event_CharacterSelect_ToSelect();
                }
            ));

        NetworkManager.GetInstance().Web.StartTask(task);
        // The waiting dialog opens once the task starts and is closed only in the skills callback.
        CommunicationWaiting.OpenWnd();
	}

    /// <summary>
    /// selectSlot is set before either branch. A filled slot is ignored while the delete
    /// confirmation is open. An empty slot becomes CharacterMakeSlot, and after the go-to-make
    /// event this opens the character maker and closes the window.
    /// </summary>
    private void OnCharacterSelect(UIListItemBase item)
    {
        var itemWithCharaInfo = item as UICharacterSelectItem;
        selectSlot = itemWithCharaInfo.Slot;

        if (itemWithCharaInfo.IsCreatedCharacter)
        {
            if (isOpenDeleteWindow)
            {
                return;
            }

            SelectCharacterFromSlot();
        }
        else
        {
            var user = UserInfoModel.Get();
			user.CharacterMakeSlot = selectSlot.Value;

			new EventTrigger
			{
				OnResult = delegate()
				{
					WindowManager.CreateAndOpen(Window.WindowIndex.SimpleCharacterMake);
					Close();
				}
			}.Event_Title_GoToCharacterMake();
        }        
    }

    private void OnClickDeleteMode()
    {
        // Toggles delete mode and closes leader selection so both are not on at once.
        SetDeleteMode(!isDeleteMode);
		WindowBase.CloseWnd(leaderSelectWindow);
    }

    private void SetDeleteMode(bool enableDeleteMode)
    {
        isDeleteMode = enableDeleteMode;
        // The label switches between two string-table entries depending on the mode.
        deleteModeLabel.text = (enableDeleteMode == true) ? StringTableHelper.GetStringData(100u, 16u) : StringTableHelper.GetStringData(2u, 10u);

        foreach (var item in selectItemList)
        {
            item.SetDeleteMode(enableDeleteMode);
        }
    }

    /// <summary>
    /// Shows the confirmation and remembers the slot; nothing is sent until Btn_Yes_Click.
    /// </summary>
    private void OnCharacterDelete(UICharacterSelectItem item)
    {
        deleteWindow.DrawDeleteWindow();
        selectedRemoveSlot = item.Slot;
    }

    /// <summary>
    /// Looks up the character by the remembered slot and does nothing if there is none. On
    /// completion the server's CharacterInfo replaces the local copy and refills the slot (slot 3
    /// maps to index 2), then the window is hidden and delete mode ends.
    /// </summary>
    private void Btn_Yes_Click()
    {
        CharacterInfo chara = UserInfoModel.Get().GetCharacterInfo(selectedRemoveSlot);
        if (chara == null)
        {
            return;
        }

        var task = NetworkManager.GetInstance().Web.Interface.RemoveCharacterAsync(chara.Id)
            .OnComplete((_task) =>
            {
                //캐릭터 정보 업데이트
                UserInfoModel.Get().UpdateCharacterInfo(_task.Result.CharacterInfo);

                //슬롯 업데이트
                int selectIndex = selectedRemoveSlot - 1;
                selectItemList[selectIndex].Set(_task.Result.CharacterInfo);

                //창 닫기
                deleteWindow.HideDeleteWindow();
                SetDeleteMode(false); // 삭제모드 비활성화
                // Recomputed because the character just handled may have been the only one without
                // a deletion time.
                deleteModeButton.SetButtonLock(!IsExistValidCharacter());  // 활성화/비활성화

                CommunicationWaiting.CloseWnd();
            });

        NetworkManager.GetInstance().Web.StartTask(task);
        CommunicationWaiting.OpenWnd();
    }

    private void Btn_No_Click()
    {
        deleteWindow.HideDeleteWindow();
        SetDeleteMode(false);
    }

    /// <summary>
    /// Same flow as Btn_Yes_Click, but it stops the pending deletion for this item's slot. The
    /// returned info refills the slot and delete mode ends.
    /// </summary>
    private void OnCancelCharacterDelete(UICharacterSelectItem item)
    {
        CharacterInfo chara = UserInfoModel.Get().GetCharacterInfo(item.Slot);
        if (chara == null)
        {
            return;
        }

        var task = NetworkManager.GetInstance().Web.Interface.StopRemoveCharacterAsync(chara.Id)
            .OnComplete((_task) =>
            {
                //캐릭터 정보 업데이트
                UserInfoModel.Get().UpdateCharacterInfo(_task.Result.CharacterInfo);
                //슬롯 업데이트
                int selectIndex = item.Slot - 1;
                selectItemList[selectIndex].Set(_task.Result.CharacterInfo);

                SetDeleteMode(false); // 삭제모드 비활성화
                deleteModeButton.SetButtonLock(!IsExistValidCharacter());  // 활성화/비활성화

                CommunicationWaiting.CloseWnd();
            });

        NetworkManager.GetInstance().Web.StartTask(task);
        CommunicationWaiting.OpenWnd();
    }

    private void OnClickLeaderSelectMode()
    {
        SetLeaderSelectMode(!isLeaderSelectMode);
    }

	/// <summary>
	/// Opens or closes the leader window, shows or hides each item's leader button to match, and
	/// turns delete mode off in both cases.
	/// </summary>
	private void SetLeaderSelectMode(bool enableLeaderSelectMode)
	{
		if (enableLeaderSelectMode)
			OpenWnd(leaderSelectWindow);
		else
			CloseWnd(leaderSelectWindow);

		foreach (var item in selectItemList)
		{
			item.SetLeaderSelectMode(enableLeaderSelectMode);
		}

        SetDeleteMode(false);
	}

    /// <summary>
    /// Skips empty slots and the current leader. After the server update every item refreshes its
    /// leader marker and leader mode closes.
    /// </summary>
    private void OnSelectLeader(UICharacterSelectItem item)
    {
        var charaInfo = UserInfoModel.Get().GetCharacterInfo(item.Slot);
        if(charaInfo == null)
            return;

        if (UserInfoModel.Get().LeaderCharacterId == charaInfo.Id)
            return;

        UserInfoModel.UpdateLeaderCharacter(charaInfo.Id, () =>
        {
            foreach (var updateItem in selectItemList)
            {
                updateItem.UpdateLeader();
            }

            SetLeaderSelectMode(false);
        });
    }

    /// <summary>
    /// True if any character has ExpiredAt 0, meaning no deletion time is set. False for a null or
    /// empty list.
    /// </summary>
    private bool IsExistValidCharacter()
    {
        var charaInfoList = UserInfoModel.Get().CharacterList;
        if (charaInfoList == null)
            return false;
        foreach (var chara in charaInfoList)
        {
            if (chara.ExpiredAt == 0) return true;
        }
        return false;
    }

	// OnClick - InvitationCodeButton
	void OnClickInvitationCode(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIConfirmInvitationCode>(delegate (UIConfirmInvitationCode wnd)
        {
			WindowBase.OpenWnd (wnd);
		},
		Window.WindowIndex.ConfirmInvitationCode);
	}

	// 복귀중인 PvP가 있는지 체크하여 복귀 여부를 묻는 팝업 오픈
	void CheckReturnPvP()
	{
		// Takes the first character with a RoomToken and asks the server for that room. If a room
		// exists it opens the ReturnPvP popup; accepting stores the room and that character's slot
		// and selects it, so GameStart rejoins the room instead of going home. With no token
		// nothing is sent and roomInfo stays null.
		roomInfo = null;
		var charaInfoList = UserInfoModel.Get().CharacterList;
		CharacterInfo info = charaInfoList.Find(obj => !string.IsNullOrEmpty(obj.RoomToken));
		if (info == null)
			return;
		var task = NetworkManager.GetInstance().Web.Interface.SearchRoomsByTokenAsync(info.RoomToken)
			.OnComplete((_task) =>
			{
				// Closed before the result is checked, so the dialog goes away even when no room
				// is found.
				CommunicationWaiting.CloseWnd();
				if(_task.Result.RoomInfo != null)
				{
		            WindowManager.PerformedToCreateAndWindow<ReturnPvP>(delegate (ReturnPvP window)
		            {
						window.Setup(delegate()
						{
							roomInfo = _task.Result.RoomInfo;
							selectSlot = info.Slot;
							SelectCharacterFromSlot();
						});
						window.Open();
					});
				}
			});
		
		NetworkManager.GetInstance().Web.StartTask(task);
		CommunicationWaiting.OpenWnd();
    }
}
