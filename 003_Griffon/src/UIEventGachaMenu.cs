/*
 * Drives the event lottery window. On open it finds the lottery for TargetLotteryPosition and the
 * selected character's job, fills the price, owned-count and batch labels from the player's
 * stacked payment item, and locks any button the player cannot afford. It also starts the
 * countdown and refreshes whenever the stacked-item model changes. Both draw handlers first check
 * the time-limit flag, then send the stored lottery id and count and play the result through the
 * shared production, which loops while the window is open and stops on close.
 * TargetLotteryPosition must be set before Open, because UpdateMenu reads it.
 */
using UnityEngine;
using Griffon.Models;
using System.Collections.Generic;
using GriffonData;

public class UIEventGachaMenu : WindowBase
{
    [SerializeField]
    private GameButton onceTicketGachaButton;
    [SerializeField]
    private GameButton togetherGachaButton;
    [SerializeField]
    private UILabel onceTicketPriceLabel;
    [SerializeField]
    private UILabel togetherLabel;
    [SerializeField]
    private UISprite togetherPartSprite;
    [SerializeField]
    private UILabel togetherPriceLabel;
    [SerializeField]
    private UILabel ticketCountLabel;
    [SerializeField]
    private UILabel warehouseCountLabel;
    [SerializeField]
    private UIRemainingTime remainingTime;
    [SerializeField]
    private List<UISprite> stackItemIconSprites;

    [SerializeField]
    private UIEventGachaMenuBanner bannerControll;

    /// <summary>
    /// Number of draws in one batch, set by UpdateMenu; 0 means the batch label and sprite are
    /// hidden and the batch button is locked.
    /// </summary>
    private int togetherCount = 0;
    /// <summary>
    /// Id of the lottery found by the last UpdateMenu, used by both draws and the lineup window; it
    /// keeps its previous value when no lottery is found.
    /// </summary>
    private int targetLotteryTableCode = 0;

    /// <summary>
    /// Read by UpdateMenu and passed to the banner, so it must be assigned before Open.
    /// </summary>
    public GriffonData.LOTTERY_POSITION TargetLotteryPosition { get; set; }

    /// <summary>
    /// 期限到達
    /// </summary>
    private bool IsReachedTimeLimit { get; set; }

    public override void Open()
    {
        base.Open();
        this.UpdateMenu();
    }

    protected override void Opened()
    {
        base.Opened();
        // The production loops only while the window is open; Close stops it before closing the
        // base window.
        GachaModel.Get().EventGachaProduction.Loop();
    }

    public override void Close()
    {
        GachaModel.Get().EventGachaProduction.Stop();
        base.Close();
    }

    private void OnEnable()
    {
        // Removed again in OnDisable, so the shared model stops calling this window while it is
        // disabled.
        StackItemModel.Get().OnChange += UpdateStackItem;
        this.remainingTime.OnReachedTimeLimit += OnReachedTimeLimit;
    }

    protected override void OnDisable()
    {
        this.remainingTime.OnReachedTimeLimit -= OnReachedTimeLimit;
        StackItemModel.Get().OnChange -= UpdateStackItem;
        base.OnDisable();
    }

    /// <summary>
    /// Only raises the flag; the player sees the expiry dialog on the next draw tap, through
    /// IsTimeLimit.
    /// </summary>
    private void OnReachedTimeLimit(UIRemainingTime ui)
    {
        IsReachedTimeLimit = true;
    }

    private void UpdateUserInfo(Griffon.Models.UserInfoModel model)
    {
        UpdateMenu();
    }

    private void UpdateStackItem(StackItemModel model)
    {
        UpdateMenu();
    }

    private void UpdateMenu()
    {
        // 対象のガチャ情報取得
        var lottery = LotteryTableHelper.GetLotteryDataFromPosition(this.TargetLotteryPosition, UserInfoModel.Get().GetSelectedCharacter().JobType(), false);

        if (lottery != null)
        {
            this.targetLotteryTableCode = lottery.id;
            // 所持数確認
            int stackItemNum = StackItemModel.Get().GetInfo(lottery.paymentStackedItemCode).Count;
            // 1回のガチャ消費数取得
            int consumption = lottery.cost;

            // 1回ガチャ
            this.onceTicketPriceLabel.text = consumption.ToString();

            // 何連ガチャできるか
            this.togetherCount = Mathf.Min((stackItemNum / consumption), 10);
            // Example: 25 owned at cost 3 gives 8 draws, and 40 owned gives 13, capped to 10. 5
            // owned gives 1, which is reset to 0, so a batch of one is never offered.
            if (this.togetherCount < 2)
            {
                this.togetherCount = 0;
            }

            // 10連ガチャ表示
            this.togetherLabel.text = this.togetherCount.ToString();

            // The batch count label and its sprite show only when a batch of 2 to 10 is possible.
            this.togetherLabel.enabled = 0 < this.togetherCount;
            this.togetherPartSprite.enabled = 0 < this.togetherCount;

            // 通貨情報
            // 所持アイテム数
            this.ticketCountLabel.text = stackItemNum.ToString();
            // 10連ガチャ必要数
            this.togetherPriceLabel.text = (consumption * this.togetherCount).ToString();

            // The single draw locks when owned items are below one cost, and the batch locks at 0.
            // With 8 draws at cost 3, the batch price label above reads 24.
            this.onceTicketGachaButton.SetButtonLock(stackItemNum < lottery.cost);
            this.togetherGachaButton.SetButtonLock(this.togetherCount == 0);

            // When this end time is reached, the countdown raises OnReachedTimeLimit.
            this.remainingTime.SetEndTime(lottery.endAt);

            // 所持スタックアイテム表示
            UIShopExchangeGoodsListItem.SetStackedItemIcon(this.stackItemIconSprites, lottery.paymentStackedItemCode);
        }
        else
        {
            // 何も表示しない
            this.onceTicketPriceLabel.text = string.Empty;
            this.ticketCountLabel.text = string.Empty;
            this.togetherPriceLabel.text = string.Empty;

            // With no lottery both buttons are locked, so no draw is offered without a lottery id.
            this.onceTicketGachaButton.SetButtonLock(true);
            this.togetherGachaButton.SetButtonLock(true);
        }

        // バナー
        this.bannerControll.SetTarget(this.TargetLotteryPosition);

        // Recomputed on every refresh, so a timeout left over from an earlier lottery is cleared
        // while a lottery exists; the countdown event can set it to true again.
        IsReachedTimeLimit = lottery == null;

        UIGachaMenu.UpdateInventory(this.warehouseCountLabel);
    }

    /// <summary>
    /// Returns true after showing an OK dialog with a string-table message when the flag is set;
    /// the draw handlers then return without drawing.
    /// </summary>
    private bool IsTimeLimit()
    {
        if (IsReachedTimeLimit)
        {
            CommonDialog.Open_Ok(
                StringTableHelper.GetStringData(63, 79), null);
            
            return true;
        }
        return false;
    }

    private void OnOnceDrawAtTicket(GameObject gameobject)
    {
        if (IsTimeLimit())
        {
            return;
        }

        // A single draw always uses count 1, and the draw result is handed to the production to
        // play.
        GachaModel.DrawEventLot(targetLotteryTableCode, 1, obj =>
        {
            // 演出
            GachaModel.Get().EventGachaProduction.Play(obj);
        });
    }

    private void OnTogetherDrawAtTicket(GameObject gameobject)
    {
        if (IsTimeLimit())
        {
            return;
        }

        // Uses the count from the last UpdateMenu, which is 0 or between 2 and 10.
        GachaModel.DrawEventLot(targetLotteryTableCode, this.togetherCount, obj =>
        {
            // 演出
            GachaModel.Get().EventGachaProduction.Play(obj);
        });
    }

    private void OnBuyingHistory(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIGachaBuyingHistory>(
            wnd =>
            {
                WindowBase.OpenWnd(wnd);
            }, Window.WindowIndex.GachaBuyingHistory);
    }

    private void OnLotLineup(GameObject gameobject)
    {
        WindowManager.PerformedToCreateAndWindow<UIGachaLineup>(
            wnd =>
            {
                // The lineup opens on the current lottery with its rate button turned off.
                wnd.LotteryID = this.targetLotteryTableCode;
                wnd.EnableRateButton = false;
                WindowBase.OpenWnd(wnd);
            }, Window.WindowIndex.GachaLineupList);
    }
}
