/*
 * Shows the versus mode menu and sends the player to a room list once that mode's battle asset
 * bundles are on the device. On open it fills the guild battle and normal battle schedule labels
 * and locks the mock battle button when the player may not join. Each mode handler calls
 * GoToRoomList. That method runs the download coroutine and, on success, sets the selected mode on
 * PvpRoomModel before opening UIVsMenu at the requested view. The nowLoading flag is shared
 * between GoToRoomList and its callbacks.
 */
using Solleren.Griffon.Network;
using Griffon.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIVsModeSelect : WindowBase
{
    [SerializeField]
    DebugUIControl debugUI = null;

    [SerializeField]
    GameButton MockBattleButton;

    [SerializeField]
    GameObject MockBattleLimitBalloon;

    [SerializeField]
    GriffonData.StringData MockBattleAbsenceRankMesssage = null;

    [SerializeField]
    UILabel NormalBattleScheduleLabel = null;

    [SerializeField]
    UILabel GuildBattleScheduleLabel = null;

    public override void Open()
    {
        base.Open();
        DebugUIControl.updateVisible(debugUI);
        UpdateScheduleLabel();
        SetupMockBattleButton();
    }

    protected override void Opened()
    {
        base.Opened();
        new EventTrigger().Event_Vs_Enter_ModeSelect();
    }

    public override void Close()
    {
        base.Close();
        new EventTrigger().Event_Vs_Exit_ModeSelect();
    }

    /// <summary>
    /// Picks the PVP_GUILD_BATTLE_PERIOD entry with the earliest BeginAt, whether or not it has
    /// passed. With periods beginning on the 3rd and the 10th, the 3rd wins. The guild label gets
    /// its local start and end month and day. The normal label text depends on whether that period
    /// is in session.
    /// </summary>
    void UpdateScheduleLabel()
    {
        ScheduleModelInfo near_info = null;
        foreach (var info in ScheduleModel.Get().Infos)
        {
            if (info.Kind != SCHEDULE_KIND.PVP_GUILD_BATTLE_PERIOD) continue;

            if (near_info == null ||
                info.BeginAt < near_info.BeginAt)
            {
                near_info = info;
            }
        }

        if (near_info != null)
        {
            var begin_at = near_info.BeginAt.ToLocalTime()	;
            var end_at = near_info.EndAt.ToLocalTime();

            GuildBattleScheduleLabel.text =  string.Format(StringTableHelper.GetStringData(59, 124),
                begin_at.Month.ToString(),
                begin_at.Day.ToString(),
                end_at.Month.ToString(),
                end_at.Day.ToString());

            // The normal battle label has one text while the chosen guild period is in session and
            // another otherwise, including when no period exists.
            if (near_info.IsInSession())
            {
                NormalBattleScheduleLabel.text = StringTableHelper.GetStringData(59, 126);
            }
            else
            {
                NormalBattleScheduleLabel.text = StringTableHelper.GetStringData(59, 123);
            }

        }
        else
        {
            GuildBattleScheduleLabel.text = StringTableHelper.GetStringData(59, 125);
            NormalBattleScheduleLabel.text = StringTableHelper.GetStringData(59, 123);
        }
    }

    void SetupMockBattleButton()
    {
        // The button lock and the limit balloon both follow the same CanJoinMockBattle flag, so
        // the balloon shows exactly when the button is locked.
        MockBattleButton.SetButtonLock(!UserInfoModel.Get().CanJoinMockBattle);
        UIUtility.SetActive(MockBattleLimitBalloon, !UserInfoModel.Get().CanJoinMockBattle);
    }

    void OnGoToGuildBattle()
    {
        GoToRoomList(PvpRoomModel.VsMode.GuildBattle, UIVsMenu.VsDisplayType.Top);
    }

    void OnGoToVsBasic()
    {
        GoToRoomList(PvpRoomModel.VsMode.Basic, UIVsMenu.VsDisplayType.Top);
    }

    void OnGoToVsNpc()
    {
        GoToRoomList(PvpRoomModel.VsMode.Npc, UIVsMenu.VsDisplayType.NpcBattleQuest);
    }

    void OnGoToMockBattle()
    {
        var my_char = UserInfoModel.Get().GetSelectedCharacter();
        var state = new BattleStatus(my_char);
        // A character with no battle rank gets the configured message and no download starts.
        if (state.Rank == BATTLE_RANK.RANKLESS)
        {
            CommonDialog.Open_Ok(StringTableHelper.GetStringData(MockBattleAbsenceRankMesssage));
        }
        else
        {
            GoToRoomList(PvpRoomModel.VsMode.MockBattle, UIVsMenu.VsDisplayType.RoomList);
        }
    }

    /// <summary>
    /// Set while a download coroutine runs so that repeated button presses do not start parallel
    /// downloads. Both the success callback and the error callback clear it.
    /// </summary>
    bool nowLoading = false;

    void GoToRoomList(PvpRoomModel.VsMode mode, UIVsMenu.VsDisplayType type)
    {
        if (nowLoading) return;

        nowLoading = true;

        int[] stageIds = null;

        // NPC mode passes no stage ids, so the download step finds nothing to fetch and completes
        // at once.
        if (mode == PvpRoomModel.VsMode.Npc)
        {
            stageIds = new int[0];
        }
        else
        {
            stageIds = ScheduleModel.Get().GetPvPStageIds();
        }

        StartCoroutine(DownloadBattleAssetBundle(
            stageIds,
            () =>
            {
                nowLoading = false;
                // The mode is stored only after the assets are ready, just before the menu opens
                // the requested view.
                UIVsMenu.Get(obj =>
                {
                    PvpRoomModel.Get().SelectVsMode = mode;
                    obj.OpenByType(type);
                });
            },
            () =>
            {
                nowLoading = false;
            }
        ));
    }

    /// <summary>
    /// Collects the asset bundles for every non-zero stage id into one dictionary, then downloads
    /// them behind a progress window. It calls OnError and stops at the first stage whose list
    /// request fails. It calls OnComplete directly when nothing needs downloading.
    /// </summary>
    static IEnumerator DownloadBattleAssetBundle(int[] stageIds, Action OnComplete, Action OnError)
    {
        var isError = false;

        var downloadList = new Dictionary<string, AssetBundleModel.AssetBundleDataInfo>();
        var assetModel = AssetBundleModel.Get();

        for (int i = 0; i < stageIds.Length; i++)
        {
            var battleID = (uint)stageIds[i];

            if (battleID == 0) continue;

            // The error lambda only sets the captured isError flag. It is checked after this
            // stage's list enumerator has run to its end.
            var waitListDownload = assetModel.GetBattleDownloadAssetBundleList(
            battleID,
                (dllist) =>
                {
                    foreach (var download in dllist)
                    {
                        // Bundles shared by several stages are keyed by name, so each is
                        // downloaded once; the first entry seen for a key is kept.
                        if (!downloadList.ContainsKey(download.Key))
                        {
                            downloadList.Add(download.Key, download.Value);
                        }
                    }
                },
                () =>
                {
                    isError = true;
                }
            );

            // Steps the inner enumerator by hand, one step per frame, so the list request finishes
            // before the next stage is queried.
            while (waitListDownload.MoveNext())
            {
                yield return null;
            }

            if (isError)
            {
                OnError();
                yield break;
            }
        }

        if (downloadList == null || downloadList.Count == 0)
        {
            OnComplete();
            yield break;
        }

        UIDownloadProgress download_wnd = null;
        // The window arrives through a callback, so the loop waits a frame at a time until it has
        // been assigned.
        WindowManager.PerformedToCreateAndWindow<UIDownloadProgress>(wnd => download_wnd = wnd, Window.WindowIndex.DownloadProgress);

        while (download_wnd == null)
        {
            yield return null;
        }

        download_wnd.Open();

        download_wnd.ErrorCallback = () => 
        {
        };

        var waitAssetBundleDownload = assetModel.DownloadAssetBundles(
            download_wnd,
            downloadList
        );

        while (waitAssetBundleDownload.MoveNext())
        {
            yield return null;
        }

        // The error callback is cleared before the window closes, so it does not outlive this
        // download.
        download_wnd.ErrorCallback = null;
        download_wnd.Close();

        OnComplete();
    }
}
