/*
 * Shows the player's guild versus record: totals, a list of past games and a detail window for one
 * game. Opened subscribes UpdateGameList to PvpTeamRecordModel and requests data. It also requests
 * guild info and fills the totals when it arrives. Reset removes that subscription and runs before
 * each new subscription, on close and on destroy. The game list grows on demand, and selecting an
 * item opens UIVsRecordGameDetail for that game's hour and index.
 */
using Solleren.Griffon.Network;
using Game.NewResources;
using Griffon.Models;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIVsRecord : WindowBase
{
    [SerializeField]
    UILabel gameCountLabel = null;
    [SerializeField]
    UILabel winRateLabel = null;
    [SerializeField]
    UILabel winCountLabel = null;
    [SerializeField]
    UILabel gexpLabel = null;
    [SerializeField]
    UILabel helpGexpLabel = null;
    [SerializeField]
    UILabel rankingLabel = null;

    [SerializeField]
    UILabel guildBattleGameCountLabel = null;
    [SerializeField]
    UILabel guildBattleWinRateLabel = null;
    [SerializeField]
    UILabel guildBattleWinCountLabel = null;
    [SerializeField]
    UILabel guildBattleGexpLabel = null;
    [SerializeField]
    UILabel guildBattleHelpGexpLabel = null;
    [SerializeField]
    UILabel guildBattleRankingLabel = null;

    [SerializeField]
    UILabel guildCoinLabel = null;

    [SerializeField]
    List<UIVsRecordGameListItem> itemList = null;

    [SerializeField]
    UILineUp lineUp = null;

    [SerializeField]
    UIDraggablePanel dragPanel = null;

    [SerializeField]
    DebugUIControl debugUIControl = null;

    /// <summary>
    /// Created on the first detail request and kept, so Close can close it along with this window.
    /// </summary>
    UIVsRecordGameDetail detailWnd = null;

    public override void Open()
    {
        base.Open();

        // Items stay hidden until UpdateGame fills them from the model's reply.
        foreach (var item in this.itemList)
        {
            item.gameObject.SetActive(false);
        }

        UIUtility.ResetPanelPosition(this.dragPanel.panel);

        DebugUIControl.updateVisible(debugUIControl);

        this.guildCoinLabel.text = StackItemModel.Get().GetInfo(STACKED_ITEM_CODE.ITEM_VS_COIN).Count.ToString();

    }

    protected override void Opened()
    {
        base.Opened();

        UpdateList();

        UserInfoModel.Get().RequestGuildInfo(false, () =>
        {
            this.UpdateTotalDetail();
        });
    }

    public override void Close()
    {
        Reset();
        base.Close();
        if(this.detailWnd != null)
        {
            this.detailWnd.Close();
        }
    }

    void UpdateList()
    {
        // Unsubscribing first keeps the handler registered only once when the window is opened
        // again.
        Reset();

        var model = PvpTeamRecordModel.Get();
        model.OnChange += UpdateGameList;
        model.Request(null);
    }

    void OnDestroy()
    {
        Reset();
    }

    void Reset()
    {
        var model = PvpTeamRecordModel.Get();
        model.OnChange -= UpdateGameList;
    }

    /// <summary>
    /// Fame mode fills the guild battle labels and other modes fill today's labels. Win rate is
    /// wins over games times 100, truncated: 7 wins in 9 games gives 77.77, shown as 77. With zero
    /// games the rate stays 0 and no division happens.
    /// </summary>
    void UpdateTotalDetail()
    {
        var guild = UserInfoModel.GetGuildInfo();
        if (guild != null)
        {
            if (PvpRoomModel.Get().IsFameMode())
            {
            this.guildBattleGameCountLabel.text = guild.GuildBattleGames.ToString();

            int winRate = 0;

            if (guild.GuildBattleGames.HasValue && 0 < guild.GuildBattleGames.Value)
            {
                winRate = (int)((float)guild.GuildBattleWins.Value / guild.GuildBattleGames.Value * 100.0f);
            }
            this.guildBattleWinRateLabel.text = string.Format(StringTableHelper.GetStringData(59, 35), winRate);
            this.guildBattleWinCountLabel.text = string.Format(StringTableHelper.GetStringData(59, 28), guild.GuildBattleWins, guild.GuildBattleLosses);
            this.guildBattleGexpLabel.text = guild.GuildBattlePoint.ToString();
            this.guildBattleHelpGexpLabel.text = guild.GuildBattleHelpPoint.ToString();
            this.guildBattleRankingLabel.text = guild.GuildBattleRanking.ToString();
            }
            else
            {
                this.gameCountLabel.text = guild.TodayGames.ToString();

                int winRate = 0;
                if (0 < guild.TodayGames)
                {
                    winRate = (int)((float)guild.TodayWins / guild.TodayGames * 100.0f);
                }
                this.winRateLabel.text = string.Format(StringTableHelper.GetStringData(59, 35), winRate);
                this.winCountLabel.text = string.Format(StringTableHelper.GetStringData(59, 28), guild.TodayWins, guild.TodayLosses);
                this.gexpLabel.text = guild.TodayExperience.ToString();
                this.helpGexpLabel.text = guild.TodayHelpExperience.ToString();
                this.rankingLabel.text = guild.TodayRanking.ToString();

            }
        }
    }

    void UpdateGameList(PvpTeamRecordModel model)
    {
        // PvPの切り替えにより、教団戦とグロリアの情報を表示する
        var IsGuildBattle = PvpRoomModel.Get().SelectVsMode == PvpRoomModel.VsMode.GuildBattle;

        // The query is deferred LINQ. It is evaluated again when UpdateGame enumerates it, against
        // the list as it is then.
        var query = model.TeamMatchRecordList.Select(s => s);

        // Only records matching the current mode are listed: guild battles in guild battle mode,
        // all others otherwise.
        query = query.Where(s => s.IsGuildBattle == IsGuildBattle);
        var lslist = query.Count();

        // Extra items are generated only when there are more records than existing items. With 5
        // records and 3 items, 2 are created, numbered on from start_index 4 by the generator's
        // index.
        var linedif = lslist - this.itemList.Count;

        if (0 < linedif)
        {

            int start_index = this.itemList.Count + 1;

            ResourceUIGenerator.Add(this.gameObject).Setup((arg1, arg2) =>
            {
                var item = arg1.GetComponent<UIVsRecordGameListItem>();
                item.Setup(this.dragPanel, start_index + arg2);
                item.OnSelect += this.OnSelectListItem;
                this.itemList.Add(item);
                // New items start hidden and are shown by UpdateGame only if a record is assigned
                // to them.
                arg1.SetActive(false);

            }, (obj) =>
            {
                // Filling waits until the generator has created every new item.
                UpdateGame(query);
            }, ResourceID.VsRecordGameListItem, linedif, this.lineUp.gameObject);
        }
        else
        {
            UpdateGame(query);
        }
    }

    /// <summary>
    /// Gives the first records to items in order, opening each one, and closes the remaining items.
    /// Records beyond the item count are not shown. The line-up is repositioned afterwards to fit
    /// the visible items.
    /// </summary>
    void UpdateGame(IEnumerable<PvpTeamMatchRecordInfo> query)
    {
        int i = 0;
        int max = this.itemList.Count;

        foreach (var item in query)
        {
            if (max <= i)
            {
                break;
            }

            this.itemList[i].SetRecord(item);
            OpenWnd(this.itemList[i]);
            ++i;
        }
        for (; i < max; ++i)
        {
            WindowBase.CloseWnd(this.itemList[i]);
        }

        this.lineUp.Reposition();
    }

    void OnSelectListItem(UIListItemBase item)
    {
        var item2 = item as UIVsRecordGameListItem;
        this.OpenDetail(item2.SessionHour, item2.GameIndex);
    }

    void OpenDetail(int session_hour, int game_index)
    {
        // The first callback stores the created window in detailWnd. The second sets the game
        // index and hour before opening it, because the detail window's Opened reads them. The
        // window is placed under this window's parent.
        WindowGenerator.WindowResourceAction<UIVsRecordGameDetail>(component =>
        {
            this.detailWnd = component;
        }, component =>
        {
            component.GameIndex = game_index;
            component.SessionHour = session_hour;
            WindowBase.OpenWnd(component);
        }, this.detailWnd, ResourceID.VsRecordGameDetail, this.gameObject.transform.parent.gameObject);
    }

    void OnPvpWebView(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.PvpRule));
    }

    void OnGuildBattleSummary(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.GuildBattle));
    }

    void OnGuildBattleResult(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.GuildBattleResult));
    }

    void OnCoinTrade(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIShopMenu>(wnd =>
        {
            wnd.DisplayType = UIShopMenu.ShopDisplayType.ExchangeGoodsList;
            ExchangeShopModel.Get().SelectShopType = EXCHANGE_TYPE.VS;

            // Closing the exchange list returns to the versus menu at the record view, because the
            // versus menu is closed below before the shop opens.
            wnd.OnExchangeListClose = (obj) =>
            {
                obj.Close();

                UIVsMenu.Get(vs =>
                {
                    vs.OpenByReturn(UIVsMenu.VsDisplayType.VsRecord);
                });
            };

            WindowManager.Close(Window.WindowIndex.VsMenu);
            WindowBase.OpenWnd(wnd);
        }, Window.WindowIndex.ShopMenu);
    }

    void OnDebugBasicBattle(GameObject gameobject)
    {
        // Joins a debug room in the given mode and goes straight to battle once the join callback
        // runs.
        PvpRoomModel.RequestDebugJoinPvPRoom(PvpRoomModel.VsMode.Basic, (obj) =>
        {
            FadeManager.FadeOut();
            GameMainObject.GoToBattle();
        });
    }

    void OnDebugGuildBattle(GameObject gameobject)
    {
        PvpRoomModel.RequestDebugJoinPvPRoom(PvpRoomModel.VsMode.GuildBattle, (obj) =>
        {
            FadeManager.FadeOut();
            GameMainObject.GoToBattle();
        });
    }
}
