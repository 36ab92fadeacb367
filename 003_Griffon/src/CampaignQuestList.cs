/*
 * Quest list screen for a campaign area. Build runs the base list build to its end, then uses the
 * quest manager's current area to fill the area plate, set the guild quest, event quest and share
 * monster parts, and finally reposition the button row. For shared monster areas, a coroutine
 * watches the campaign session; when it ends, it closes the quest detail and room windows and
 * fades back to the area map. Quitting goes to the quest list of the hunting field area currently
 * running.
 */
using System.Collections;
using Griffon;
using GriffonData;
using Solleren.Griffon.Quest;
using UnityEngine;
using Game.NewResources;
using Griffon.Models;


public class CampaignQuestList : QuestListBase
{
	[SerializeField]
	protected AreaPlate areaPlate;

    [SerializeField]
    private GameObject buttonCollect;


    [SerializeField]
    private UILineUp buttonsLineup;

    [SerializeField]
    private GameButton guildQuestButton;
    [SerializeField]
    private GameButton guildQuestBriefButton;
    [SerializeField]
    private GameButton eventQuestBriefButton;

    [SerializeField]
    private UIShareMonsterAreaInfo shareMonsterAreaInfo;


    protected override IEnumerator Build()
    {
        var baseFunc = base.Build();
        // The base enumerator is stepped by hand: whatever it yields is not passed on, and each of
        // its steps waits one frame here.
        while (baseFunc.MoveNext())
        {
            yield return 0;
        }

        var areaId = QuestManager.GetInstance().AreaId;
        var areaParam = QuestAreaParamManager.FindAreaParam(areaId);

        if (this.areaPlate != null)
        {
            this.areaPlate.SetParams(areaId);
        }

        // SetEventQuest runs after SetGuildQuest and may hide the guild quest button again, so
        // this order decides the final button state.
        this.SetGuildQuest(areaId, QuestAreaParamManager.FindDuringGuildQuestAreaParam());
        this.SetEventQuest(areaId, QuestAreaParamManager.FindDuringEventQuestAreaParam());

        this.SetShareMonsterQuest(areaId, areaParam);


        // Runs after every button visibility change above.
        this.buttonsLineup.Reposition();
    }

    public void SetVisibleButtons(bool visible)
    {
        if (this.buttonCollect != null)
        {
            this.buttonCollect.SetActive(visible);
        }
    }


    private void SetShareMonsterQuest(QuestAreaIdentifier areaId, AreaParam areaParam)
    {
        // Shared monster areas open the info panel for this area and start the session watcher;
        // other areas hide the panel.
        if (QuestAreaLocationTableHelper.IsSharedMonsterQuestArea(areaParam.masterData))
        {
            shareMonsterAreaInfo.Open(areaId);
            StartCoroutine(HeldCheckCoroutineFromSharedMonster());
            return;
        }

        shareMonsterAreaInfo.gameObject.SetActive(false);
    }

    private IEnumerator HeldCheckCoroutineFromSharedMonster()
    {
        var model = SharedMonsterCampaignTimeModel.Get();
        while (true)
        {
            // Checked once per second; the loop ends only when the session is over.
            if (!model.IsSession())
            {
                break;
            }

            yield return new WaitForSeconds(1.0f);
        }

        // The dialog closes only itself. The window closing and scene change below run in the same
        // frame, without waiting for the OK button.
        CommonDialog.Open_Ok(StringTableHelper.GetStringData(65u, 64u), (result, select_btn, dialog) =>
        {
            dialog.Close();
        });

        WindowManager.Close(Window.WindowIndex.QuestDetail);
        WindowManager.Close(Window.WindowIndex.QuestDetailLimited);
        WindowManager.Close(Window.WindowIndex.QuestDetailPvE);
        WindowManager.Close(Window.WindowIndex.QuestRoomSetting);

        QuestScene.SetFadeExecFunc(QuestScene.MoveScene_ListMapToAreaMap);
        QuestScene.FadeInOut();
    }


    /// <summary>
    /// ホームを押したとき
    /// </summary>
    private void BtnClick_Home()
    {
        GameMainObject.GoToHomeTop();
    }

    protected override QuestScene.FadeWaitFunc GetQuitFunction()
    {
        QuestAreaLocationData areaParam = QuestAreaParamManager.FindDuringHuntingFieldQuestArea();

        // The area id is set as a side effect before the move function is returned, so the hunting
        // field list opens on that area.
        QuestScene.SetAreaId(areaParam.id);
        return QuestScene.MoveScene_ListMapToHuntingFieldQuestList;
    }


    private void SetGuildQuest(QuestAreaIdentifier areaId, AreaParam areaParam)
    {
        // In unlock mode, or when no guild quest is running, both guild buttons stay hidden.
        if (this.IsUnlockMode ||
            areaParam == null)
        {
            //解放開始処理
            this.guildQuestButton.gameObject.SetActive(false);
            this.guildQuestBriefButton.gameObject.SetActive(false);
            return;
        }

        // Inside the guild quest area only the brief button shows. Elsewhere, the jump button
        // shows only if that area is unlocked.
        if (areaParam.areaId == areaId)
        {
            //エリアの中にいるとき
            this.guildQuestButton.gameObject.SetActive(false);
            this.guildQuestBriefButton.gameObject.SetActive(true);
        }
        else
        {
            //見えているギルドクエスト
            this.guildQuestButton.gameObject.SetActive(QuestAreaParamManager.IsUnlock(areaParam));
            this.guildQuestBriefButton.gameObject.SetActive(false);
        }
    }

    private void OnClickGuildQuest()
    {
        // The running guild quest area is looked up again at click time; if there is none, the
        // click does nothing.
        var areaParam = QuestAreaParamManager.FindDuringGuildQuestAreaParam();

        if (areaParam != null)
        {
            QuestScene.SetAreaId(areaParam.areaId);
            QuestScene.SetFadeExecFunc(QuestScene.MoveScene_AreaMapToListMap);
            QuestScene.FadeInOut();
        }
    }

    private void OnClickGuildQuestBrief()
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.GuildQuest));
    }

    private void OnClickGuildQuestRanking(GameObject gameobject)
    {
        GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.GuildQuest);
    }



    private void SetEventQuest(QuestAreaIdentifier areaId, AreaParam areaParam)
    {
        if (this.IsUnlockMode ||
            areaParam == null)
        {
            //解放開始処理
            this.eventQuestBriefButton.gameObject.SetActive(false);
            return;
        }

        // Inside the event area, the guild quest button is also hidden, overriding what
        // SetGuildQuest set.
        if (areaParam.areaId == areaId)
        {
            //エリアの中にいるとき
            this.eventQuestBriefButton.gameObject.SetActive(true);

            this.guildQuestButton.gameObject.SetActive(false);
        }
        else
        {
            //見えているイベントクエスト
            this.eventQuestBriefButton.gameObject.SetActive(false);
        }
    }

    private void OnClickEventQuestBrief()
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.EventQuest));
    }

    private void OnClickEventQuestRanking()
    {
        GameMainObject.GoToRanking(UIRankingMenu.RankingOpenType.EventQuest);
    }

    /// <summary>
    /// 救援クエスト
    /// </summary>
    private void OnClickHelpQuest()
    {
        // If multiplay is not yet opened, a dialog is shown and no help request is sent.
        if(!UserInfoModel.Get().IsMultiPlayOpened)
        {
            CommonDialog.Open_Ok(StringTableHelper.GetStringData(64, 1000), null);
            return;
        }

        Griffon.Models.QuestRoomModel.RequestParticipateAsHelp(null);
    }
}
