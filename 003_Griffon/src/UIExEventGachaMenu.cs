/*
 * Runs the extended event gacha window. UpdateMenu looks up the pickup lottery for
 * TargetLotteryPosition and the selected character's job, then fills in prices, counts and button
 * states. It runs on Open and again whenever user info or stacked items change while the window is
 * enabled. The three draw handlers (ticket single, CP single, continuous) first check the
 * time-limit flag, then ask GachaModel to draw and pass the result to the event production, which
 * loops while the window is open and stops on Close. The CP handlers use table codes that only
 * UpdateMenu sets. The fallback callback of OnBuyUseCpItem sends the player to the CP shop.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GriffonData;
using Griffon.Models;

/// <summary>
///  
/// イベントガチャメニュー
/// 
/// </summary>
public class UIExEventGachaMenu : WindowBase
{
    /// <summary>
    /// Set by the countdown callback, and also by UpdateMenu whenever no lottery is found;
    /// IsTimeLimit reads it to block draws.
    /// </summary>
    private bool IsReachedTimeLimit { get; set; }

    public UIGachaMenu.GachaDisplayType DisplayType { get; set; }
    public LOTTERY_POSITION TargetLotteryPosition { get; set; }

    [SerializeField] private GameButton onceCpGachaButton;
    [SerializeField] private GameButton onceTicketGachaButton;
    [SerializeField] private GameButton continuousGachaButton;
    [SerializeField] private UILabel onceCpPriceLabel;
    [SerializeField] private UILabel onceTicketPriceLabel;
    [SerializeField] private UILabel continuousPriceLabel;
    [SerializeField] private UILabel cpCountLabel;
    [SerializeField] private UILabel ticketCountLabel;
    [SerializeField] private UILabel warehouseCountLabel;
    [SerializeField] private UILabel premiumBonusLabel;
    [SerializeField] private GameObject campaignSignObj;
    [SerializeField] private GameObject premiumBonusObj;
    [SerializeField] private GameObject premiumNoBonusObj;
    [SerializeField] private GameObject fixednessSrObj;
    [SerializeField] private UIRemainingTime remainingTime;
    [SerializeField] private List<UISprite> stackItemIconSprites;
    [SerializeField] private UIEventGachaMenuBanner bannerControll;

    /// <summary>
    /// Ticket-paid lottery for the current position and job, or null when none is found; the two CP
    /// table codes below are derived from its id.
    /// </summary>
    private LotteryData eventLotteryData;

    /// <summary>
    /// Filled by UpdateMenu as id - 1 for the CP single draw and id + 9 for the continuous draw;
    /// they keep their previous values when no lottery is found.
    /// </summary>
    private int onceCpLotteryTableCode;
    private int continuousLotteryTableCode;

    #region WindowBase

    public override void Open()
    {
        base.Open();
        // Refresh the labels and buttons before the window is shown, so the draw handlers have
        // table codes to use.
        UpdateMenu();
    }

    protected override void Opened()
    {
        base.Opened();
        // The production animation loops only between Opened and Close, where it is stopped.
        GachaModel.Get().EventGachaProduction.Loop();
    }

    public override void Close()
    {
        GachaModel.Get().EventGachaProduction.Stop();
        base.Close();
    }

    /// <summary>
    /// These subscriptions are paired with the removals in OnDisable, so a disabled window does not
    /// refresh on model changes.
    /// </summary>
    void OnEnable()
    {
        UserInfoModel.Get().OnChange += UpdateUserInfo;
        StackItemModel.Get().OnChange += UpdateStackItem;
        remainingTime.OnReachedTimeLimit += OnReachedTimeLimit;
    }

    protected override void OnDisable()
    {
        remainingTime.OnReachedTimeLimit -= OnReachedTimeLimit;
        UserInfoModel.Get().OnChange -= UpdateUserInfo;
        StackItemModel.Get().OnChange -= UpdateStackItem;
        base.OnDisable();
    }

    #endregion

    /// <summary>
    /// Only raises the flag and leaves the menu as shown; the next draw press then gets the notice
    /// dialog instead of a draw.
    /// </summary>
    void OnReachedTimeLimit(UIRemainingTime ui)
    {
        IsReachedTimeLimit = true;
    }

    void UpdateUserInfo(UserInfoModel model)
    {
        UpdateMenu();
    }

    void UpdateStackItem(StackItemModel model)
    {
        UpdateMenu();
    }

    /// <summary>
    /// Rebuilds the whole menu from the models. The else branch clears only the ticket labels and
    /// locks only the ticket button, while the banner, flag and inventory are updated in both
    /// cases.
    /// </summary>
    void UpdateMenu()
    {

        // 今のキャラクターが引ける抽選の中からピックアップされたもの
        eventLotteryData = LotteryTableHelper.GetLotteryDataFromPosition(TargetLotteryPosition, UserInfoModel.Get().GetSelectedCharacter().JobType(), false);

        if (eventLotteryData != null)
        {
            var userInfo = UserInfoModel.Get();
            // The ticket balance is the stacked item named by the lottery's payment code, not a
            // fixed item.
            var ticketCount = StackItemModel.Get().GetInfo(eventLotteryData.paymentStackedItemCode).Count;
            var ticketPrice = eventLotteryData.cost;
            onceTicketPriceLabel.text = ticketPrice.ToString();
            ticketCountLabel.text = ticketCount.ToString();

            // ガチャのタイプ
            LotteryData onceCpData = LotteryTableHelper.GetLotteryData(eventLotteryData.id - 1);
            // The other two tables sit at fixed offsets from the ticket table. For example, ticket
            // table 500 gives CP single table 499 and continuous table 509.
            LotteryData continuousData = LotteryTableHelper.GetLotteryData(eventLotteryData.id + 9);
            onceCpLotteryTableCode = onceCpData.id;
            continuousLotteryTableCode = continuousData.id;

            var cpCount = userInfo.Cp;
            // The discounted first price is shown only when the user has FirstMixLotteryPrice and
            // the continuous table is a bonus table; the campaign sign below follows the same
            // condition.
            var continuousGachaDiscount = userInfo.FirstMixLotteryPrice.HasValue && continuousData.isBonus;
            onceCpPriceLabel.text = onceCpData.cost.ToString();
            cpCountLabel.text = cpCount.ToString();
            if (continuousGachaDiscount)
            {
                continuousPriceLabel.text = userInfo.FirstMixLotteryPrice.Value.ToString();
            }
            else
            {
                continuousPriceLabel.text = continuousData.cost.ToString();
            }

            campaignSignObj.SetActive(continuousGachaDiscount);
            fixednessSrObj.SetActive(continuousData.isBonus);

            // Only one of the two single-draw buttons is visible. For example, cost 3 with 2
            // tickets gives false, so the CP button is shown instead of the ticket button.
            bool hasTicket = eventLotteryData.cost <= ticketCount;
            onceTicketGachaButton.gameObject.SetActive(hasTicket);
            onceCpGachaButton.gameObject.SetActive(!hasTicket);
            onceCpGachaButton.SetButtonLock(false);
            continuousGachaButton.SetButtonLock(false);

            UIPremiumGachaMenu.UpdateProbabilityBonus(GachaModel.Get().PremiumProbabilityBonus, premiumBonusObj, premiumNoBonusObj, premiumBonusLabel);

            // The end time drives the countdown, which later raises OnReachedTimeLimit.
            remainingTime.SetEndTime(eventLotteryData.endAt);

            UIShopExchangeGoodsListItem.SetStackedItemIcon(stackItemIconSprites, eventLotteryData.paymentStackedItemCode);
        }
        else
        {
            // ガチャ無い
            onceTicketPriceLabel.text = string.Empty;
            ticketCountLabel.text = string.Empty;
            onceTicketGachaButton.SetButtonLock(true);
        }

        bannerControll.SetTarget(TargetLotteryPosition);
        // A missing lottery is treated like an expired one, so any draw press shows the notice
        // dialog.
        IsReachedTimeLimit = eventLotteryData == null;
        UIGachaMenu.UpdateInventory(warehouseCountLabel);
    }

    /// <summary>
    /// Returns true after showing the time-over notice; each draw handler returns early on true.
    /// </summary>
    bool IsTimeLimit()
    {
        if (IsReachedTimeLimit)
        {
            CommonDialog.Open_Ok(StringTableHelper.GetStringData(StringTableHelper.Index.Gacha, 79), null);
            return true;
        }

        return false;
    }

    private void GotoCPShop()
    {
        // Opens the shop on its CP list. When that list closes, its callback reopens the gacha
        // menu with this window's DisplayType before closing the shop.
        GameMainObject.GoToShop(shop =>
        {
            shop.OnCpShopListClose = _shop =>
            {
                UIGachaMenu.Get(gacha =>
                {
                    gacha.displayType = DisplayType;
                    WindowBase.OpenWnd(gacha);
                });
                _shop.Close();
            };
            shop.DisplayType = UIShopMenu.ShopDisplayType.CpList;
            WindowBase.OpenWnd(shop);
        });
    }

    private void OnOnceDrawAtTicket(GameObject gameobject)
    {
        if (IsTimeLimit()) return;

        // A ticket draw uses the ticket table id itself with a count of 1.
        GachaModel.DrawEventLot(eventLotteryData.id, 1, (obj) =>
        {
            GachaModel.Get().EventGachaProduction.Play(obj);
        });
    }

    private void OnOnceDrawAtCp(GameObject gameobject)
    {
        if (IsTimeLimit()) return;

        // The first argument is true for the single draw, and both table codes are passed. The
        // first callback gets name, cp and cost for a confirm dialog that also shows cp - cost
        // (100 CP and cost 30 show 70 left); the second callback goes to the CP shop.
        GachaModel.OnBuyUseCpItem(true, onceCpLotteryTableCode, continuousLotteryTableCode, (name, cp, cost) =>
        {
            CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(StringTableHelper.Index.Gacha, 1002), name, cp, cost, cp - cost),
                () => GachaModel.DrawEventLot(onceCpLotteryTableCode, 1, (obj) =>
                {
                    GachaModel.Get().EventGachaProduction.Play(obj);
                }),
                null);
        },
        () => GotoCPShop());
    }

    private void OnContinuousDraw(GameObject gameobject)
    {
        if (IsTimeLimit()) return;

        // Passing false selects the continuous table; the draw itself still passes a count of 1.
        GachaModel.OnBuyUseCpItem(false, onceCpLotteryTableCode, continuousLotteryTableCode, (name, cp, cost) =>
        {
            CommonDialog.Open_OkCancel(string.Format(StringTableHelper.GetStringData(StringTableHelper.Index.Gacha, 1002), name, cp, cost, cp - cost),
                () => GachaModel.DrawEventLot(continuousLotteryTableCode, 1, (obj) =>
                {
                    GachaModel.Get().EventGachaProduction.Play(obj);
                }),
                null);
        },
        () => GotoCPShop());
    }

    private void OnBuyCp(GameObject gameobject)
    {
        GotoCPShop();
    }

    private void OnBuyingHistory(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIGachaBuyingHistory>(wnd =>
        {
            WindowBase.OpenWnd(wnd);
        }, Window.WindowIndex.GachaBuyingHistory);
    }

    private void OnLotLineup(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIGachaLineup>(wnd =>
        {
            // The lineup shows the ticket table's contents, with the rate button turned off.
            wnd.LotteryID = eventLotteryData.id;
            wnd.EnableRateButton = false;
            WindowBase.OpenWnd(wnd);
        }, Window.WindowIndex.GachaLineupList);
    }

}
