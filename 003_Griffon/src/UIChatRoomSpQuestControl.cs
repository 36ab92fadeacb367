/*
 * Drives the chat room's quest shortcut panel. While the component is enabled, two coroutines
 * started by name run. One repositions the event quest lineup after one frame. The other repeats
 * every DayQuestUpdateTime seconds: it walks DayQuestList in order, shows the first entry whose
 * quest area is reported open and closes the rest. The chosen entry and its area are kept in
 * SelectedDayQuest, which the hunting and time-limited buttons read to choose their destination.
 * Every button hands its screen change to PvpRoomModel.CheckReturnPvP as a callback.
 */
using Solleren.Griffon.Network;
using Game;
using Griffon;
using Griffon.Models;
using GriffonData;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIChatRoomSpQuestControl : GriffonBehaviour
{ 
    //--↓クエストの通常更新用フィールド---------------------------------------------------
    string EventQuestUpdateCoroutineName = "UpdateEventQuest";
    /// <summary>
    /// Repositioned once each time the component is enabled, one frame after the coroutine starts.
    /// </summary>
    [SerializeField]
    UILineUp   EventQuestLineup = null;
    //--↑クエストの通常更新用フィールド---------------------------------------------------

    //--↓デイリークエストの動的更新用フィールド-------------------------------------------
    string DayQuestUpdateCoroutineName = "UpdateDayQuest";
    /// <summary>デイリークエストの更新インターバル</summary>
    [SerializeField]
    float DayQuestUpdateTime = 30f;

    /// <summary>デイリークエストの情報リスト</summary>
    [SerializeField]
    List<DayQuestTargetInfo> DayQuestList = null;

    /// <summary>デイリー</summary>
    SelectedDayQuestTargetInfo SelectedDayQuest = new SelectedDayQuestTargetInfo();
    //--↑デイリークエストの動的更新用フィールド-------------------------------------------
    //--↓インスペクタで保存するようのクラス、enum---------------------------------------------------
    [Serializable]
    class DayQuestTargetInfo
    {
        /// <summary>
        /// When both are set, QuestObject wins and QuestWindow is ignored by Open, Close and Hide.
        /// </summary>
        [SerializeField]
        GameObject QuestObject = null;
        [SerializeField]
        WindowBase QuestWindow = null;

        /// <summary>
        /// Selects both which availability check the update loop runs for this entry and which
        /// entries SelectDayQuestTarget treats as the chosen one.
        /// </summary>
        public DayQuestTargetType TargetType = default(DayQuestTargetType);

        public void Open()
        {
            if (QuestObject != null)
            {
                this.QuestObject.SetActive(true);
            }
            else if (QuestWindow != null)
            {
                WindowBase.OpenWnd(QuestWindow);
            }
        }

        public void Close()
        {
            if (QuestObject != null)
            {
                this.QuestObject.SetActive(false);
            }
            else if (QuestWindow != null)
            {
                // Close goes through WindowBase.CloseWnd, while Hide below only deactivates the
                // window's GameObject.
                WindowBase.CloseWnd(QuestWindow);
            }
        }

        public void Hide()
        {
            if (QuestObject != null)
            {
                this.QuestObject.SetActive(false);
            }
            else if (QuestWindow != null)
            {
                this.QuestWindow.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Info and Area are written together by SelectDayQuestTarget. Area stays null when no check
    /// reported an area.
    /// </summary>
    class SelectedDayQuestTargetInfo
    {
        public DayQuestTargetInfo Info
        {
            get;
            set;
        }

        public QuestAreaIdentifier? Area
        {
            get;
            set;
        }
    }

    /// <summary>デイリークエストの種類</summary>
    enum DayQuestTargetType
    {
        // ジョブチェンジクエスト
        SecondJobChangeQuest,
        // 共闘クエスト
        SharedMonsterQuest,
        // 特殊クエストエリア
        TimeLimitedQuest,
        // 特殊クエストエリア
        HuntingQuest,
        // 真ジョブチェンジクエスト
        JobSwitchQuest,
    }
    //--↑インスペクタで保存するようのクラス、enum---------------------------------------------------
    //--↓初期化処理、Mono用処理---------------------------------------------------
    private void Awake()
    {
        if (this.DayQuestList != null)
        {
            for (int i = 0; i < this.DayQuestList.Count; ++i)
            {
                // Every entry is hidden directly at load, so nothing shows before the first update
                // pass chooses one.
                this.DayQuestList[i].Hide();
            }
        }
    }

    private void OnEnable()
    {
        // Started by method name, so the same strings in OnDisable can stop them. Each enable
        // restarts both from the beginning.
        base.StartCoroutine(this.EventQuestUpdateCoroutineName);
        base.StartCoroutine(this.DayQuestUpdateCoroutineName);
    }

    private void OnDisable()
    {
        base.StopCoroutine(this.EventQuestUpdateCoroutineName);
        base.StopCoroutine(this.DayQuestUpdateCoroutineName);
    }
    //--↑初期化処理、Mono用処理---------------------------------------------------
    //--↓イベントクエストの更新処理関連-------------------------------------------
    private IEnumerator UpdateEventQuest()
    {
        // Waiting one frame before repositioning lets children activated in the same frame be laid
        // out.
        yield return null;

        EventQuestLineup.Reposition();
    }
    //--↑イベントクエストの更新処理関連-------------------------------------------
    //--↓デイリークエストの更新処理関連-----------------------------------------------------
    private IEnumerator UpdateDayQuest()
    {
        DayQuestTargetInfo current = null;
        DayQuestTargetInfo target = null;
        QuestAreaIdentifier? area = null;
        bool isSession = false;
        bool res = false;

        // Passed to the area unlock checks. When it runs, it marks the current entry as in session
        // and records the area it reports.
        Action<Solleren.Griffon.Quest.AreaParam> OnAreaOpen = new Action<Solleren.Griffon.Quest.AreaParam>( (Solleren.Griffon.Quest.AreaParam param) =>
        {
            isSession = true;
            area = param.areaId;
        });
        SharedMonsterCampaignTimeModel shared_monster_model = SharedMonsterCampaignTimeModel.Get();
        ScheduleModel schedule_model = ScheduleModel.Get();
        ScheduleModelInfo schedule_model_info = null;

        // With a null target, every entry is closed and SelectedDayQuest is cleared before the
        // first check.
        this.SelectDayQuestTarget(target, area);

        while (true)
        {
            if (this.DayQuestList != null)
            {
                int count = this.DayQuestList.Count;
                // Reset before every pass, so a quest that has ended since the last pass is no
                // longer chosen.
                target = null;
                area = null;
                isSession = false;

                for (int i = 0; i < count; ++i)
                {
                    // res marks that this entry's check has finished. Most cases set it at once,
                    // but the shared monster case sets it only inside its request callbacks.
                    res = false;
                    current = this.DayQuestList[i];
                    switch (current.TargetType)
                    {
                        case DayQuestTargetType.JobSwitchQuest:
                            res = true;
                            // Here isSession is assigned the method's return value, so that value
                            // decides the result even if OnAreaOpen also ran during the call.
                            isSession = QuestAreaParamManager.IsUnlockJobSwitchArea(OnAreaOpen);
                            break;

                        case DayQuestTargetType.SharedMonsterQuest:
                            shared_monster_model.Request( () =>
                            {
                                // The entry counts only when the campaign reports a non-default
                                // area that is in session and at least one unlocked quest list
                                // entry exists for it. Either request callback sets res so the
                                // wait below can end.
                                if(shared_monster_model.AreaId != QuestAreaIdentifier.Default && shared_monster_model.IsSession())
                                {
                                    area = shared_monster_model.AreaId;
                                    isSession = 0 < UIShareMonsterShortcut.GetUnlockAreaQuestList(QuestAreaParamManager.FindAreaParam(shared_monster_model.AreaId)).Count;
                                }
                                res = true;
                            },
                            ()=>
                            {
                                res = true;
                            }
                            );
                            break;

                        case DayQuestTargetType.TimeLimitedQuest:
                            res = true;
                            // If no normal-quest visit schedule is in session, OnAreaOpen is never
                            // called and this entry is not chosen.
                            schedule_model_info = schedule_model.GetInfoInSession(SCHEDULE_KIND.NormalQuestVisit);
                            if (schedule_model_info != null)
                            {
                                QuestAreaParamManager.IsUnlockArea(QuestAreaLocationTableHelper.GetQuestAreaLocationData(schedule_model_info.Code), OnAreaOpen);
                            }
                            break;

                        case DayQuestTargetType.HuntingQuest:
                            res = true;
                            schedule_model_info = schedule_model.GetInfoInSession(SCHEDULE_KIND.HuntingQuestCast);
                            if (schedule_model_info != null)
                            {
                                // For hunting quests, the schedule's Code is used as a quest ID,
                                // and the area comes from that quest's areaId.
                                QuestTableItem quest = QuestTableHelper.GetQuestInfo(new QuestIdentifier(schedule_model_info.Code));
                                if(quest != null)
                                {
                                    QuestAreaParamManager.IsUnlockArea(QuestAreaLocationTableHelper.GetQuestAreaLocationData(quest.areaId), OnAreaOpen);
                                }
                            }
                            break;

                        case DayQuestTargetType.SecondJobChangeQuest:
                            res = true;
                            QuestAreaParamManager.IsUnlockArea(QuestAreaLocationTableHelper.FindJobChangeQuestArea(), OnAreaOpen);
                            break;
                    }

                    // Yields one frame at a time until the entry's check has finished, which
                    // matters only for the asynchronous shared monster request.
                    while (res == false)
                    {
                        yield return null;
                    }

                    // The first matching entry wins and later ones are not checked, so list order
                    // sets priority. For example, with [SharedMonsterQuest, TimeLimitedQuest] both
                    // open, only the shared monster entry is shown.
                    if (isSession == true)
                    {
                        target = current;
                        break;
                    }
                }

                // A null target here closes every entry.
                this.SelectDayQuestTarget(target, area);
            }

            // With the default of 30, the availability is checked again every 30 seconds of scaled
            // time.
            yield return new WaitForSeconds(this.DayQuestUpdateTime);
        }
    }

    /// <summary>
    /// デイリークエストの情報を指定したものに更新する
    /// </summary>
    /// <param name="info">表示するクエスト情報</param>
    /// <param name="area">クエストエリア</param>
    private void SelectDayQuestTarget(DayQuestTargetInfo info, QuestAreaIdentifier? area)
    {
        if(this.DayQuestList == null)
        {
            return;
        }

        int count = this.DayQuestList.Count;
        DayQuestTargetInfo current = null;

        for(int i = 0; i < count; ++i)
        {
            current = this.DayQuestList[i];

            // Matching is by TargetType, so every entry sharing the chosen type opens, and the
            // rest close.
            if ((info != null) && (current.TargetType == info.TargetType))
            {
                current.Open();
            }
            else
            {
                current.Close();
            }
        }

        this.SelectedDayQuest.Info = info;
        this.SelectedDayQuest.Area = area;
    }

    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_GuildQuest(GameObject gameobject)
    {
        // The screen change is passed as the callback of PvpRoomModel.CheckReturnPvP rather than
        // called directly.
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToGuildQuest();
        });
    }


    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_GuildBattle(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToVs();
        });
    }

    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_DailyQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToDailyQuest();
        });
    }

    /// <summary>
    /// イベントクエストボタン
    /// </summary>
    void Btn_EventQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToEventQuest();
        });
    }

    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_SharedMonster(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToSharedMonster();
        });
    }

    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_JobChangeQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToJobChangeQuest();
        });
    }


    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_JobSwitchQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToJobSwitchQuest();
        }); 
    }

    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_HunthingQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            // The destination is the Area recorded by the latest daily quest pass.
            GameMainObject.GoToSpecialQuestArea(this.SelectedDayQuest.Area.Value);
        });
    }

    /// <summary>
    /// デイリークエストボタン
    /// </summary>
    /// <param name="gameobject"></param>
    void Btn_TimeLimitedQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            // Like the hunting button, this uses the area stored by the last SelectDayQuestTarget
            // call.
            GameMainObject.GoToTargetArea(this.SelectedDayQuest.Area.Value);
        });
    }

    /// <summary>
    /// ランキング：共闘戦のユーザーランキング画面に遷移
    /// </summary>
    /// <param name="gameobject"></param>
    private void Btn_UserRankingForGuildBattle(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.GuildBattle);
        });
    }

    /// <summary>
    /// ランキング：ギルドクエストのユーザーランキング画面に遷移
    /// </summary>
    /// <param name="gameobject"></param>
    private void Btn_UserRankingForGuildQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.GuildQuest);
        });
    }

    /// <summary>
    /// ランキング：イベントクエストのユーザーランキング画面に遷移
    /// </summary>
    /// <param name="gameobject"></param>
    private void Btn_UserRankingForEventQuest(GameObject gameobject)
    {
        PvpRoomModel.CheckReturnPvP(() =>
        {
            GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.EventQuest);
        });
    }
    //--↑デイリークエストの更新処理関連-----------------------------------------------------
}
