/*
 * Tracks the quest areas already known to the player and chooses the area the quest screen opens
 * on. SetNewOpenArea takes a quest list, seeds the known areas on first use, lets SetupOpenArea
 * pick AreaId when needed, and then flags areas it has not seen as new. SetupOpenArea picks AreaId
 * through a lookup tied to OpenAreaType, or else from the known areas. The static helpers at the
 * end open day-of-week quest screens and the detail window that fits a quest's data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using GriffonData;
using Griffon.Models;

public class QuestManager : SingletonClass<QuestManager>, System.IDisposable
{
    /// <summary>
    /// Selects which lookup SetupOpenArea uses for AreaId and, through QuestScene.InitScene, which
    /// screen opens first. NORMAL, FROM_STANDBYROOM and NPC_BATTLE_QUEST have no lookup there, so
    /// they use the fallback.
    /// </summary>
    public enum OPEN_AREA_TYPE
    {
        NORMAL = 0,         // 通常
        GUILD_QUEST,        // ギルドクエスト
        DAILY_QUEST,        // デイリークエスト
        EVENT_QUEST,        // イベントクエスト
        DAY_OF_WEEK_QUEST,  // 曜日クエスト
        SHARED_MONSTER_QUEST,// 共闘モンスタークエスト
        FROM_STANDBYROOM,   // スタンバイルームから
        JOB_CHANGE_QUEST,   // 転職クエスト
        JOB_SWITCH_QUEST,   // 兼業クエスト
        NPC_BATTLE_QUEST,   // NPC対戦クエスト
        TARGET_AREA,        // エリア指定
        SPECIAL_QUEST,      // 特殊クエスト
    }

    /// <summary>
    /// SetNewOpenArea sets this when a quest's area is not in the known list, and ResetQuestInfo
    /// clears it. While it is set, SetupOpenArea's fallback replaces an AreaId that was already
    /// chosen.
    /// </summary>
    public bool isOpenNewAreaExist = false;

    /// <summary>
    /// AddOpenArea keeps this list free of duplicates, and SetupOpenArea sorts it by ascending
    /// code.
    /// </summary>
    private List<QuestAreaIdentifier> _openAreas = new List<QuestAreaIdentifier>();
    /// <summary>
    /// Starts true so that the first SetNewOpenArea call runs SetupOpenArea.
    /// </summary>
    private bool isResetOpenArea = true;

    private OPEN_AREA_TYPE _openAreaType = OPEN_AREA_TYPE.NORMAL;

    void System.IDisposable.Dispose()
    {
    }

    public bool IsDebugMode { get; set; }

    /// <summary>
    /// Written by SetupOpenArea and QuestScene.SetAreaId. The TARGET_AREA and SPECIAL_QUEST lookups
    /// read it back as their input.
    /// </summary>
    public QuestAreaIdentifier AreaId { get; set; }

    public OPEN_AREA_TYPE OpenAreaType
    {
        get { return _openAreaType; }
        set
        {
            // Only a real change marks the area for re-selection. Assigning the current value does
            // not make the next SetNewOpenArea rerun SetupOpenArea.
            if (_openAreaType != value)
            {
                isResetOpenArea = true;
                _openAreaType = value;
            }
        }
    }

    /// <summary>
    /// register quest parameters
    /// </summary>
    public void Register()
    {
        // パラメータ登録
        QuestParamManager.GetInstance().Register();
        QuestAreaParamManager.GetInstance().Register();
        QuestMapParamManager.GetInstance().Register();
    }

    public void SetNewOpenArea(List<QuestInfo> list)
    {
        if (list == null)
        {
            return;
        }

        //ソートされているエリアを再設定
        if (_openAreas.Count == 0)
        {
            // The first call after construction or ResetQuestInfo records the area of every quest
            // in the list, so the scan below flags nothing on that call. Example: the first list
            // covers areas 1 and 2; a later list adds a quest in area 3, and only area 3 gets
            // _isNew.
            foreach (var info in list)
            {
                // QuestInfo から進行度を取得する
                var id = QuestTableHelper.Convert(info);
                var param = QuestParamManager.FindQuestParam(id);
                if (param != null)
                {
                    AddOpenArea(param._masterData.areaId);
                }
            }
            isResetOpenArea = true;
        }

        // Selection reruns only after seeding or an OpenAreaType change; in other cases AreaId
        // keeps its value.
        if (isResetOpenArea)
        {
            SetupOpenArea();
            isResetOpenArea = false;
        }

        // 新規クエスト確認開始
        foreach (var info in list)
        {
            // QuestInfo から進行度を取得する
            var id = QuestTableHelper.Convert(info);
            var param = QuestParamManager.FindQuestParam(id);
            if (param == null)
            {
                continue;
            }
            // Areas already recorded, including those passed to CloseNewOpenAreaFlag, are not
            // flagged again.
            if (_openAreas.Contains(param._masterData.areaId))
            {
                continue;
            }

            var areaParam = QuestAreaParamManager.FindAreaParam(param._masterData.areaId);

            //------------------
            // エリアが開放されたので開放エリア追加
            //------------------
            areaParam._isNew = true;
            isOpenNewAreaExist = true;
        }
    }

    public void CloseNewOpenAreaFlag(QuestAreaIdentifier areaId)
    {
        // Records the area as known so that later SetNewOpenArea calls stop flagging it. The
        // area's _isNew and isOpenNewAreaExist are left as they are.
        AddOpenArea(areaId);
    }

    private void AddOpenArea(QuestAreaIdentifier areaId)
    {
        if (_openAreas.Contains(areaId))
        {
            return;
        }
        _openAreas.Add(areaId);
    }

    public void SetupOpenArea()
    {
        if (_openAreas.Count <= 0)
        {
            return;
        }

        // サーバーで採番されている優先度順で超したい
        _openAreas.Sort((x, y) => x.code - y.code);

        // Types without a case keep this null result and go straight to the fallback below.
        Func<QuestAreaLocationData> func = () => { return null; };
        switch (OpenAreaType)
        {
            case OPEN_AREA_TYPE.GUILD_QUEST:
                func = () => { return QuestAreaParamManager.FindDuringGuildQuestArea(); };
                break;
            case OPEN_AREA_TYPE.DAILY_QUEST:
                func = () => { return QuestAreaLocationTableHelper.FindDuringDailyQuestArea(); };
                break;
            case OPEN_AREA_TYPE.EVENT_QUEST:
                func = () => { return QuestAreaParamManager.FindDuringEventQuestArea(); };
                break;
            case OPEN_AREA_TYPE.DAY_OF_WEEK_QUEST:
                func = () => { return QuestAreaLocationTableHelper.FindDuringDayOfTheWeekQuestArea(); };
                break;
            case OPEN_AREA_TYPE.SHARED_MONSTER_QUEST:
                func = () =>
                {
                    var model = SharedMonsterCampaignTimeModel.Get();
                    var areaData = QuestAreaLocationTableHelper.GetQuestAreaLocationData(model.AreaId);
                    return areaData;
                };
                break;
            case OPEN_AREA_TYPE.JOB_CHANGE_QUEST:
                func = () => { return QuestAreaLocationTableHelper.FindJobChangeQuestArea(); };
                break;
            case OPEN_AREA_TYPE.JOB_SWITCH_QUEST:
                func = () => { return QuestAreaLocationTableHelper.FindJobSwitchQuestArea(); };
                break;
            case OPEN_AREA_TYPE.TARGET_AREA:
            case OPEN_AREA_TYPE.SPECIAL_QUEST:
                // Both types look up the AreaId that is already set, so a value given through
                // QuestScene.SetAreaId is kept when it has location data.
                func = () => { return QuestAreaLocationTableHelper.GetQuestAreaLocationData(AreaId); };
                break;
            default:
                break;
        }

        var data = func();
        if (data != null)
        {
            AreaId = data.id;
            isResetOpenArea = false;
        }
        else if (AreaId == QuestAreaIdentifier.Default ||
            isOpenNewAreaExist)
        {
            // エリア指定されてないか新規クエストが存在する場合は解放優先度が一番高いエリアを設定する
            var areaId = _openAreas[0];
            // Keeps the largest code among known areas that have location data and are not
            // campaign areas, starting from the first, smallest-code entry. Example: known codes
            // 1, 3 and 5, where 5 is a campaign area, give 3. If every entry is skipped, the
            // result is the first entry.
            foreach (var id in _openAreas)
            {
                var param = QuestAreaLocationTableHelper.GetQuestAreaLocationData(id);
                if (param == null)
                {
                    continue;
                }
               
                // キャンペーンエリア除外
                if (QuestAreaLocationTableHelper.IsCampaignArea( param ) )
                {
                    continue;
                }

                if (areaId.code < id.code)
                {
                    areaId = id;
                }
            }
            AreaId = areaId;
        }
    }

    public void ResetQuestInfo()
    {
        // After clearing, the next SetNewOpenArea reseeds from its list, so no area is flagged on
        // that call.
        _openAreas.Clear();
        isOpenNewAreaExist = false;
    }

    /// <summary>
    /// 曜日クエスト一覧を開く
    /// </summary>
    public static void OpenDayOfWeekQuestList()
    {
        var areaData = QuestAreaLocationTableHelper.FindDuringDayOfTheWeekQuestArea();
        if (areaData == null)
        {
            Logger.Warning("DailyQuest is not found");
            return;
        }

        // Stores the area, registers the list transition to run while the screen is faded out, and
        // then starts the fade. The transition is chained after any step that is already pending.
        QuestScene.SetAreaId(areaData.id);
        QuestScene.SetFadeExecFunc(QuestScene.MoveScene_AreaMapToListMap);
        QuestScene.FadeInOut();
    }

    /// <summary>
    /// 曜日クエスト詳細表示
    /// </summary>
    public static void OpenDayOfWeekQuestDetail()
    {
        var areaData = QuestAreaLocationTableHelper.FindDuringDayOfTheWeekQuestArea();
        if (areaData == null)
        {
            Logger.Warning("DailyQuest is not found");
            return;
        }

        WindowManager.PerformedToCreateAndWindow<QuestAreaDetail>((window) =>
        {
            var param = QuestAreaParamManager.FindAreaParam(areaData.id);
            window.Open();
            window.Setup(param);
        });
    }

    public static void OpenQuestDetail(UIQuestDetail.DisplayType displayType, QuestIdentifier questId)
    {
        var questData = QuestTableHelper.GetQuestInfo(questId);
        // A shared-monster id is checked before battleRank. A quest with neither, or with no quest
        // data at all, opens the plain detail slot.
        if (questData != null && questData.sharedMonsterId != 0)
        {
            WindowManager.PerformedToCreateAndWindow<UIQuestDetailLimited>((wnd) =>
            {
                wnd.Open(displayType, questId);
            }, Window.WindowIndex.QuestDetailLimited);
        }
        else if (questData != null && questData.battleRank != null)
        {
            WindowManager.PerformedToCreateAndWindow<UIQuestDetail>((wnd) =>
            {
                wnd.Open(displayType, questId);
            }, Window.WindowIndex.QuestDetailPvE);
        }
        else
        {
            WindowManager.PerformedToCreateAndWindow<UIQuestDetail>((wnd) =>
            {
                wnd.Open(displayType, questId);
            }, Window.WindowIndex.QuestDetail);
        }
    }
}
