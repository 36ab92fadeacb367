/*
 * Runs the free gacha window, which is paid with free gacha tickets. UpdateMenu resolves the free
 * lottery for the selected character's job, works out how many draws the together button makes,
 * and locks buttons to match; it runs on Open and after each stacked item change. The draw
 * handlers pass the lottery id and a count to GachaModel.DrawFreeLot and play the result on the
 * free production, which loops while the window is open. Opening and closing also fire enter and
 * exit event triggers.
 */
using UnityEngine;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIFreeGachaMenu : WindowBase
{
    [SerializeField]
    private GameButton onceGachaButton;
    [SerializeField]
    private GameButton togetherGachaButton;
    [SerializeField]
    private UILabel togetherLabel;
    [SerializeField]
    private UISprite togetherPartSprite;
    [SerializeField]
    private UILabel ticketCountLabel;
    [SerializeField]
    private UILabel warehouseCountLabel;
    [SerializeField]
    private GameObject onceFreeGachaSignObj;

    /// <summary>
    /// Draw count cached by the last UpdateMenu and used by OnTogetherDraw; it is either 0 or
    /// between 2 and 10.
    /// </summary>
    private int togetherCount;

    #region WindowBase

    public override void Open()
    {
        base.Open();
        UpdateMenu();
    }

    protected override void Opened()
    {
        base.Opened();
        GachaModel.Get().FreeGachaProduction.Loop();
        new EventTrigger().Event_Gacha_Enter_FreeGacha();
    }

    public override void Close()
    {
        GachaModel.Get().FreeGachaProduction.Stop();
        base.Close();
        new EventTrigger().Event_Gacha_Exit_FreeGacha();
    }

    void OnEnable()
    {
        StackItemModel.Get().OnChange += UpdateStackItem;
    }

    protected override void OnDisable()
    {
        StackItemModel.Get().OnChange -= UpdateStackItem;
        base.OnDisable();
    }

    #endregion

    void UpdateStackItem(StackItemModel model)
    {
        UpdateMenu();
    }


    void UpdateMenu()
    {
        var stackItemModel = StackItemModel.Get();

        // フリーガチャID
        var jobType = UserInfoModel.Get().GetSelectedCharacter().JobType();
        var lotteryDataID = UserInfoModel.GetFreeGachaID(jobType);

        // フリーガチャ抽選情報
        GriffonData.LotteryData lotteryData = LotteryTableHelper.GetLotteryData(lotteryDataID);

        // チケットの枚数
        var ticket = stackItemModel.GetInfo(STACKED_ITEM_CODE.FREE_GACHA_TICKET);
        var ticketCount = ticket.Count;

        // チケット金額
        var ticketPrice = lotteryData.cost;

        // まとめて引くときの回数
        var togetherCount = Mathf.Min(ticketCount / ticketPrice, 10);
        // Whole draws the tickets can pay for, capped at 10, with 1 turned into 0. For example, 25
        // tickets at price 3 gives 8, 35 gives 11 capped to 10, and 5 gives 1, which becomes 0 so
        // only the once button is usable.
        if (togetherCount < 2)
        {
            togetherCount = 0;
        }

        // Fixed to false here, so the free sign stays hidden and the once-button lock depends only
        // on the ticket count.
        bool isFirstTime = false;

        // まとめて引くときの回数を表示
        this.togetherCount = togetherCount;
        togetherLabel.text = togetherCount.ToString();
        togetherLabel.enabled = 0 < togetherCount;
        togetherPartSprite.enabled = 0 < togetherCount;

        // ボタンロック
        onceGachaButton.SetButtonLock(ticketCount < 1 && !isFirstTime);
        // The together button is usable only when at least two draws are affordable.
        togetherGachaButton.SetButtonLock(togetherCount == 0);

        // 所持チケット
        this.ticketCountLabel.text = ticketCount.ToString();

        onceFreeGachaSignObj.gameObject.SetActive(isFirstTime);

        UIGachaMenu.UpdateInventory(warehouseCountLabel);
    }

    /// <summary>
    /// １回ガチャを引くボタンが押された
    /// </summary>
    /// <param name="gameobject"></param>
    void OnOnceDraw(GameObject gameobject)
    {
        var selectedCharacter = UserInfoModel.Get().GetSelectedCharacter();
        // The id is looked up again at press time from the currently selected character instead of
        // being cached.
        var id = UserInfoModel.GetFreeGachaID(selectedCharacter.JobType());
        GachaModel.DrawFreeLot(
            id, 1,
            (obj) =>
            {
                GachaModel.Get().FreeGachaProduction.Play(obj);
            }
            );
    }

    /// <summary>
    /// まとめてガチャを引くボタンが押された
    /// </summary>
    /// <param name="gameobject"></param>
    void OnTogetherDraw(GameObject gameobject)
    {
        var selectedCharacter = UserInfoModel.Get().GetSelectedCharacter();
        var id = UserInfoModel.GetFreeGachaID(selectedCharacter.JobType());
        // Uses the count cached by the last refresh, not a fresh calculation.
        GachaModel.DrawFreeLot(id, togetherCount, (obj) =>
        {
            // ガチャ結果
            GachaModel.Get().FreeGachaProduction.Play(obj);
        });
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
            // The lineup shows the same job-based free lottery the draw buttons use.
            wnd.LotteryID = UserInfoModel.GetFreeGachaID(UserInfoModel.Get().GetSelectedCharacter().JobType());
            wnd.EnableRateButton = false;
            WindowBase.OpenWnd(wnd);
        }, Window.WindowIndex.GachaLineupList);
    }
}
