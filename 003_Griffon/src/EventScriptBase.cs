/*
 * A Unity component base that event scripts derive from, giving them shared helpers for UI
 * navigation hints, button locks, quest, item and character checks, home jumps, quest start and
 * character dramas. PlayCharacterDrama runs UICharacterDrama.WaitForPlay and passes
 * OnCharacterDramaAnalysisProcess as its callback, which records the drama window and hands each
 * word to the overridable OnCharacterDramaAnalysis. The "/play_battle_event" command starts a
 * battle event in the battle scene, and "/goto_step" pauses the drama while that battle event
 * plays a step. The flags isDramaPlaying and isBattleEventPlaying together keep PlayCharacterDrama
 * waiting until both the drama and any battle event it started have ended. DeleteThis clears the
 * drama state and runs the OnDeleteThis hook before destroying the component.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using GriffonData;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

/// <summary>
/// Base class for event scripts.
/// </summary>
public class EventScriptBase : GriffonBehaviour {
    /// <summary>
    /// Destinations that OnHomeJumpEvent acts on when HomeJump holds a value.
    /// </summary>
    protected enum HomeJumpType
    {
        ChatLobby,
        MyRoom,
    }
    public string EventName { get; set; }
    public EventTrigger SignalTrigger { get; set; }

    // Owner of the UI navigation requests
    protected UINavigationRequestOwner uiNaigationOwner = null;
    // True while a character drama is playing
    protected bool isDramaPlaying = false;
    // True once deletion has been requested
    protected bool IsWaitingDelete { get; private set; }
    // Drama window currently being analysed
    protected UICharacterDrama dramaWnd = null;
    /// <summary>
    /// Backing field for DramaCoroutinInfo; it stays null until the getter is first read.
    /// </summary>
    private UICharacterDrama.OutsideAnalysisCoroutinInfo dramaCoroutinInfo = null;
    protected List<GameObject> m_eventCharacters = new List<GameObject>();
    // True while a battle event started from a drama is playing
    private bool isBattleEventPlaying;
    /// <summary>
    /// Set by the first PlayLocalEvent callback and cleared by its end callback; MonitoringStep
    /// only acts while it is non-null.
    /// </summary>
    private BattleEventScriptBase battleEventScript;

    /// <summary>
    /// Calling this again while an owner exists keeps the existing owner, so requests already added
    /// stay grouped under it.
    /// </summary>
    protected void CreateNavigationOwner()
    {
        if (uiNaigationOwner == null)
        {
            uiNaigationOwner = new UINavigationRequestOwner();
        }
    }

    /// <summary>
    /// Removes the owner's requests through RemoveOwner and then nulls the field, so a later
    /// CreateNavigationOwner makes a fresh owner; a second call does nothing.
    /// </summary>
    protected void DeleteNavigationOwner()
    {
        if (uiNaigationOwner != null)
        {
            uiNaigationOwner.RemoveOwner();
            uiNaigationOwner = null;
        }
    }

    /// <summary>
    /// Passes uiNaigationOwner, which is null until CreateNavigationOwner has run.
    /// </summary>
    protected void ShowUINavigation(NavigationEventID event_id)
    {
        UINavigationControl.AddNavigation(new UINavigationRequest() { navigationEventID = event_id }, uiNaigationOwner);
    }

    protected void HideUINavigation(NavigationEventID event_id)
    {
        UINavigationControl.RemoveNavigation(event_id, uiNaigationOwner);
    }

    protected void ShowItemUINavigation(NavigationEventID event_id, int item_id)
    {
        UINavigationControl.AddNavigation(new UIItemNavigationRequest() { navigationEventID = event_id, itemID = item_id }, uiNaigationOwner);
    }

    /// <summary>
    /// Adds one request per id; an empty array adds none.
    /// </summary>
    protected void ShowItemUINavigation(NavigationEventID event_id, int[] item_ids)
    {
        foreach (int id in item_ids)
        {
            ShowItemUINavigation(event_id, id);
        }
    }

    protected void ShowQuestListUINavigation(QuestIdentifier quest_id)
    {
        UINavigationControl.AddNavigation(new UIQuestNavigationRequest() { navigationEventID = NavigationEventID.Quest_QuestListItem, questID = quest_id }, uiNaigationOwner);
    }

    protected void HideQuestListUINavigation()
    {
        HideUINavigation(NavigationEventID.Quest_QuestListItem);
    }

    protected void ShowQuestAreaNavigation(QuestAreaIdentifier area_id)
    {
        UINavigationControl.AddNavigation(new UIQuestAreaNavigationRequest() { navigationEventID = NavigationEventID.Quest_QuestAreaItem, areaID = area_id }, uiNaigationOwner);
    }

    protected void HideQuestAreaNavigation()
    {
        HideUINavigation(NavigationEventID.Quest_QuestAreaItem);
    }

    protected void ShowSkillIconNavigation(uint skill_id)
    {
        UINavigationControl.AddNavigation(new UISkillTreeIconNavigationRequest() { navigationEventID = NavigationEventID.Skill_SkillIcon, skillID = skill_id }, uiNaigationOwner);
    }

    protected void HideSkillIconNavigation()
    {
        HideUINavigation(NavigationEventID.Skill_SkillIcon);
    }

    protected void ShowAchievementListNavigation(int id)
    {
        UINavigationControl.AddNavigation(new UIAchievementNavigationRequest() { navigationEventID = NavigationEventID.Achievement_ListItem, masterID = id }, uiNaigationOwner);
    }

    protected void HideAchievementListNavigation()
    {
        HideUINavigation(NavigationEventID.Achievement_ListItem);
    }

    protected HomeBackGround.Spot? EnterHomeSpot { get; set; }
    /// <summary>
    /// Destination when jumping home (null does nothing)
    /// </summary>
    protected HomeJumpType? HomeJump { get; set; }

    /// <summary>
    /// The getter creates an info on first read, and again after it was set to null. The setter
    /// marks the info it replaces as finished, so assigning null or a new info ends the current
    /// analysis coroutine.
    /// </summary>
    protected UICharacterDrama.OutsideAnalysisCoroutinInfo DramaCoroutinInfo
    {
        get
        {
            if (dramaCoroutinInfo == null)
            {
                dramaCoroutinInfo = new UICharacterDrama.OutsideAnalysisCoroutinInfo();
            }
            return dramaCoroutinInfo;
        }
        set
        {
            if (dramaCoroutinInfo != value && dramaCoroutinInfo != null)
            {
                dramaCoroutinInfo.IsFinish = true;
            }
            dramaCoroutinInfo = value;
        }
    }

    protected void FunctionLock(ButtonEventID event_id)
    {
        GameButton.AddFunctionLock(event_id);
    }

    protected void FunctionRelease(ButtonEventID event_id)
    {
        GameButton.RemoveFunctionLock(event_id);
    }

    /// <summary>
    /// The quest is read from the web room info of the user model, not from the battle scene.
    /// </summary>
    protected QuestIdentifier GetQuestID()
    {
        return UserInfoModel.Get().WebRoomInfo.MasterQuestId;
    }
    protected bool IsSelectQuestID(QuestIdentifier quest_id)
    {
        return GetQuestID() == quest_id;
    }

    /// <summary>
    /// Whether the selected item is one of the given items
    /// </summary>
    /// <param name="item_ids"></param>
    protected bool IsSelectedItem(int[] item_ids)
    {
        PossessionItemInfo info = ItemInventoryModel.SelectedItem;
        if (info == null) return false;
        return IsSelectedItem(info.masterItemID, item_ids);
    }
    protected bool IsSelectedItem(int item_id)
    {
        PossessionItemInfo info = ItemInventoryModel.SelectedItem;
        if (info == null) return false;
        return info.masterItemID == item_id;
    }
    /// <summary>
    /// Linear scan of item_ids; an empty array gives false.
    /// </summary>
    protected bool IsSelectedItem(int select_item_id, int[] item_ids)
    {
        foreach (int id in item_ids)
        {
            if (select_item_id == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// In a battle scene this escapes the battle and returns true without going home directly;
    /// elsewhere it returns what GoToHomeTop reports.
    /// </summary>
    protected bool BackToHome()
    {
        if (MonoInstance<BattleScene>.GetInstance() != null)
        {
            MonoInstance<BattleScene>.GetInstance().OnBattleEscape();
            return true;
        }
        return GameMainObject.GoToHomeTop();
    }

    /// <summary>
    /// Whether the quest has already been cleared
    /// </summary>
    public static bool IsClearedQuest(QuestIdentifier quest)
    {
        // A quest with no parameters counts as not cleared.
        var qp = QuestParamManager.FindQuestParam(quest);
        if (qp != null)
        {
            return !QuestParamManager.IsCharacterUnexplored(qp);
        }
        return false;
    }

    /// <summary>
    /// Whether the battle result clears the quest
    /// </summary>
    public static bool IsClearQuest(QuestIdentifier quest, EventBattleQuestResult param)
    {
        // True only for a clearing result that is either for this quest or arrives after this
        // quest was already cleared; for example a clear of quest B while quest A is already
        // cleared gives true for A.
        if (param.isClear)
        {
            if (param.QuestID == quest)
            {
                return true;
            }
            else if (IsClearedQuest(quest))
            {
                return true;
            }
        }
        return false;
    }

    protected bool IsBattleScene()
    {
        return MonoInstance<BattleScene>.GetInstance() != null;
    }

    /// <summary>
    /// True only inside the battle scene when the game main object is in quest style mode.
    /// </summary>
    protected bool IsQuestRoom()
    {
        if (!IsBattleScene())
        {
            return false;
        }
        return GameMainObject.GetInstance().IsQuestStyleMode;
    }

    /// <summary>
    /// Quest parameters are set up first. With a nonzero quest_potential a simple room is requested
    /// and the coroutine waits for its callback; otherwise the quest is ordered and OnComplete runs
    /// at once, without waiting for the order's result.
    /// </summary>
    protected IEnumerator QuestStart(QuestTableItem quest, Action OnComplete)
    {
        yield return StartCoroutine(QuestRoomModel.SetupQuestParam());

        bool enter = false;

        if (quest.quest_potential != 0)
        {
            QuestRoomModel.RequestSimpleRoomMake(quest.questId,
                () =>
                {
                    enter = true;
                });
            // Checks once per frame; if the room request never calls back, OnComplete never runs.
            while (!enter)
            {
                yield return null;
            }
        }
        else
        {
            // The order's OnResult starts the home quest only after the order has answered.
            EventTriggerExtensions.Event_Quest_Order(new EventTrigger(new EventQuestParam(quest.questId))
            {
                OnResult = () =>
                {
                    EventTriggerExtensions.Event_Quest_HomeQuestStart(new EventTrigger());
                }
            });
        }

        if (OnComplete != null)
        {
            OnComplete();
        }
    }

    protected bool IsJoinGuild()
    {
        return UserInfoModel.Get().IsJoinedGuild();
    }

    protected void ReleaseAllFunction()
    {
        GameButton.RemoveFunctionLock(ButtonEventID.ToAll);
    }

    protected void SetFunction(bool release, ButtonEventID event_id)
    {
        if (release)
        {
            FunctionRelease(event_id);
        }
        else
        {
            FunctionLock(event_id);
        }
    }

    /// <summary>
    /// Job category of the selected character
    /// </summary>
    protected JOB_CATEGORY GetCharacterJobCategory()
    {
        // Expects a selected character; there is no null check here, unlike CanSwitchJob.
        var info = UserInfoModel.Get().GetSelectedCharacter();
        return CharacterInfoExtensions.JobCategory(info.JobType());
    }

    protected bool IsHome()
    {
        return MonoInstance<HomeScene>.GetInstance() != null;
    }

    protected IEnumerator PlayCharacterDrama(int drama_id)
    {
        return PlayCharacterDrama(drama_id, 0, null);
    }

    protected IEnumerator PlayCharacterDrama(int drama_id, int drama_index)
    {
        return PlayCharacterDrama(drama_id, drama_index, null);
    }

    // Plays a character drama and waits until it and any battle event have finished
    protected IEnumerator PlayCharacterDrama(int drama_id, int drama_index, Action after)
    {
        // Set before the drama starts so IsDramaPlaying reports true while WaitForPlay runs.
        isDramaPlaying = true;
        yield return StartCoroutine(UICharacterDrama.WaitForPlay(drama_id, drama_index, OnCharacterDramaAnalysisProcess, null));
        isDramaPlaying = false;
        // After the drama window finishes, this keeps waiting while a battle event started by the
        // drama is still playing, or while an override reports playing.
        while (IsDramaPlaying())
        {
            yield return null;
        }
        if (after != null)
        {
            after();
        }
        // Cleared after the after callback, so that callback can still use the drama window.
        dramaWnd = null;
    }

    public virtual void OnCreate() {}
    public virtual void OnDeleteThis() {}
    protected void NotifyTriggerResult()
    {
        if (SignalTrigger == null) return;

        SignalTrigger.Result();
    }

    public virtual bool OnEvent(ScriptEventID id, EventTrigger trigger)
    {
        return false;
    }

    public virtual bool OnButtonEvent(ButtonEventID id, EventTrigger trigger)
    {
        return false;
    }

    /// <summary>
    /// Type of this event script
    /// </summary>
    public virtual EventScriptType GetEventScriptType()
    {
        return EventScriptType.Default;
    }

    /// <summary>
    /// IsWaitingDelete is set first so IsEnableDuplicate allows a replacement at once. Assigning
    /// null to DramaCoroutinInfo marks the running analysis as finished, and the OnDeleteThis hook
    /// runs before Unity destroys the component.
    /// </summary>
    public void DeleteThis()
    {
        IsWaitingDelete = true;
        dramaWnd = null;
        DramaCoroutinInfo = null;
        OnDeleteThis();

        UnityEngine.Object.Destroy(this);
    }

    // True when another instance of this script may exist alongside
    public virtual bool IsEnableDuplicate()
    {
        // A second instance is allowed only once this one is waiting for deletion.
        if (IsWaitingDelete) return true;
        return false;
    }

    protected virtual bool IsDramaPlaying()
    {
        return isDramaPlaying || isBattleEventPlaying;
    }

    /// <summary>
    /// Stores the window before dispatching, so the battle event monitors can pause or close it
    /// later.
    /// </summary>
    private bool OnCharacterDramaAnalysisProcess(string word, UICharacterDrama ui)
    {
        dramaWnd = ui;
        return OnCharacterDramaAnalysis(word, ui);
    }

    // Handles script commands found in a character drama
    protected virtual bool OnCharacterDramaAnalysis(string word, UICharacterDrama ui)
    {
        // Commands take their argument after a '$'. For example "/goto_step$3" splits into two
        // parts and monitors step 3. A command with no '$' has no second part, so indexing it
        // throws, and a non-numeric step makes int.Parse throw. Every branch returns false.
        if (word.StartsWith("/play_battle_event"))
        {
            string[] splited = word.Split('$');
            PlayBattleEvent(splited[1]);
            return false;
        }
        else if (word.StartsWith("/close_result_filter"))
        {
            WindowManager.Close(Window.WindowIndex.QuestResult3DFilter);
            return false;
        }
        else if (word.StartsWith("/goto_step"))
        {
            string[] splited = word.Split('$');
            StartCoroutine(MonitoringStep(int.Parse(splited[1])));
            return false;
        }
        return false;
    }

    /// <summary>
    /// Moves to the destination set in HomeJump
    /// </summary>
    /// <param name="trigger"></param>
    protected virtual bool OnHomeJumpEvent(EventTrigger trigger)
    {
        // Without a value nothing happens and false is returned. MyRoom goes to the home top when
        // the home scene is already loaded and to the room otherwise.
        if (HomeJump.HasValue)
        {
            switch (HomeJump.Value)
            {
                case HomeJumpType.ChatLobby:
                    GameMainObject.GoToChatLobby();
                    return true;

                case HomeJumpType.MyRoom:
                    if (MonoInstance<HomeScene>.GetInstance() != null)
                    {
                        GameMainObject.GoToHomeTop();
                    }
                    else
                    {
                        GameMainObject.GoToMyRoom();
                    }
                    return true;
            }
        }

        return false;
    }

    protected virtual bool OnEnterHomeSpot(EventTrigger trigger)
    {
        if (EnterHomeSpot.HasValue)
        {
            HomeBackGround.MoveSpot(EnterHomeSpot.Value);
            return true;
        }
        return false;
    }

    private void PlayBattleEvent(string event_name)
    {
        // Outside a battle scene the command is ignored and isBattleEventPlaying stays false, so
        // PlayCharacterDrama does not wait for it.
        if (MonoInstance<BattleScene>.isValid())
        {
            isBattleEventPlaying = true;
            StartCoroutine(MonitoringBattleEvent(event_name));
        }
    }

    private IEnumerator MonitoringBattleEvent(string event_name)
    {
        // The second callback runs when the event ends: it clears both playing flags, closes any
        // drama window and drops the script, which ends the wait in PlayCharacterDrama.
        BattleEventController eventController = MonoInstance<BattleScene>.GetInstance().battleEventController;
        yield return StartCoroutine(
            eventController.PlayLocalEvent(
            (BattleEventScriptBase script) =>
            {
                battleEventScript = script;
            },
            () =>
            {
                isBattleEventPlaying = false;
                if (dramaWnd != null)
                {
                    dramaWnd.Close();
                }
                isDramaPlaying = false;
                this.battleEventScript = null;
            },
            event_name));
    }

    // Pauses the drama while the battle event plays the requested step
    private IEnumerator MonitoringStep(int goto_step)
    {
        // Needs both an open drama window and a running battle event; otherwise nothing happens.
        // The drama is paused while the step plays, and the loop also stops if the event ends and
        // battleEventScript is cleared. Afterwards the drama resumes with SkipOnce set.
        if (dramaWnd != null && this.battleEventScript != null)
        {
            dramaWnd.IsPause = true;

            this.battleEventScript.UpdateStep(goto_step);
            while (this.battleEventScript != null && this.battleEventScript.IsStepPlaying())
            {
                yield return null;
            }

            dramaWnd.IsPause = false;
            dramaWnd.SkipOnce = true;
        }
    }

    public static bool IsSecondJob()
    {
        return IsSecondJob(UserInfoModel.Get().GetSelectedCharacter());
    }

    /// <summary>
    /// Delegates to IsChangedJobs on the given character.
    /// </summary>
    public static bool IsSecondJob(CharacterInfo info)
    {
        return info.IsChangedJobs();
    }

    /// <summary>
    /// Whether the selected character can switch to the given job
    /// </summary>
    /// <param name="job"></param>
    public static bool CanSwitchJob(JOB job)
    {
        return CanSwitchJob(job, null);
    }

    /// <summary>
    /// A null character falls back to the selected one, and false is returned if there is still
    /// none. Each base job and its upgrade map to one target job. For example CHAMPION with
    /// BERSERKER gives true, while CHAMPION with DEATH_KNIGHT gives false.
    /// </summary>
    public static bool CanSwitchJob(JOB job, CharacterInfo selectChara)
    {
        if(null == selectChara){
            selectChara = UserInfoModel.Get().GetSelectedCharacter();
        }
        if(null == selectChara){
            return false;
        }

        switch (selectChara.JobType())
        {
            case JOB.KNIGHT:
            case JOB.KING:
                if (job == JOB.DEATH_KNIGHT) return true;
                break;
            case JOB.AXE_MAN:
            case JOB.CHAMPION:
                if (job == JOB.BERSERKER) return true;
                break;
            case JOB.SWORD_MAN:
            case JOB.HERO:
                if (job == JOB.ZENKAI_WARRIOR) return true;
                break;
        }
        return false;
    }

    /// <summary>
    /// Whether the selected character has already unlocked its switch job
    /// </summary>
    public static bool IsCompletedJobSwitch()
    {
        // Base and upgraded jobs check whether SwitchableJobCodes holds the target job's int code.
        // A character already in a switch job gives true, and any other job gives false.
        CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
        switch (info.JobType())
        {
            case JOB.KNIGHT:
            case JOB.KING:
                return info.SwitchableJobCodes.Exists((obj) => { return obj.HasValue && obj.Value == (int)JOB.DEATH_KNIGHT; });
            case JOB.AXE_MAN:
            case JOB.CHAMPION:
                return info.SwitchableJobCodes.Exists((obj) => { return obj.HasValue && obj.Value == (int)JOB.BERSERKER; });
            case JOB.SWORD_MAN:
            case JOB.HERO:
                return info.SwitchableJobCodes.Exists((obj) => { return obj.HasValue && obj.Value == (int)JOB.ZENKAI_WARRIOR; });
            case JOB.DEATH_KNIGHT:
            case JOB.BERSERKER:
            case JOB.ZENKAI_WARRIOR:
                return true;
        }

        return false;
    }

    /// <summary>
    /// Finds the quest of the given story type
    /// </summary>
    protected QuestTableItem GetStoryQuest(STORY_TYPE type)
    {
        GriffonDatabase database = DatabaseAsset.GetInstance().Database;
        // Returns the first quest whose storyType has a value equal to type; quests without a
        // storyType are skipped.
        return database.QuestTable.Find(obj => { return obj.storyType.HasValue && obj.storyType.Value == type; });
    }
}
