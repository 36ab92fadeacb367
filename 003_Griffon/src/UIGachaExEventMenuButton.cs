/*
 * Entry button for the extended event gacha. Its badge counts draws payable with tickets plus
 * draws payable with CP through the CP-priced table at id - 1, so it listens to both user info and
 * stacked item changes. On enable it asks IsDuringExEventLot whether the event is running and
 * either shows the button and starts the countdown or hides it. Reaching the time limit hides it
 * too. Pressing the button opens the gacha menu on the extended event tab for this position.
 */
using UnityEngine;
using GriffonData;

public class UIGachaExEventMenuButton : GriffonBehaviour
{
    [SerializeField]
    private LOTTERY_POSITION targetLotteryPosition = LOTTERY_POSITION.BOX_C;

    [SerializeField]
    private GameObject targetObject;

    [SerializeField]
    private UILabel stackedItemCountLabel;

    [SerializeField]
    private UILabel stoneCountLabel;

    [SerializeField]
    private UITextFrame gachaCountText;

    [SerializeField]
    private UIRemainingTime remainingTime;

    // 対象の抽選情報
    LotteryData eventLotteryData;


    void OnDestroy()
    {
        RemoveCallBack();
    }
    
    void OnEnable()
    {
        remainingTime.OnReachedTimeLimit += OnReachedTimeLimit;

        // 今のキャラクターが引ける抽選の中からピックアップされたもの
        Griffon.Models.GachaModel.IsDuringExEventLot(
            targetLotteryPosition,
            info =>
            {
                this.eventLotteryData = info;
                targetObject.SetActive(true);

                this.AddCallBack();

                UpdateStackItem(Griffon.Models.StackItemModel.Get());

                this.remainingTime.SetEndTime(info.endAt);
            },
            () =>
            {
                this.Hide();
            });
    }

    void OnDisable()
    {
        remainingTime.OnReachedTimeLimit -= OnReachedTimeLimit;
        RemoveCallBack();
    }

    void OnReachedTimeLimit(UIRemainingTime ui)
    {
        Hide();
    }

    private void Hide()
    {
        this.targetObject.SetActive(false);
        this.eventLotteryData = null;
    }

    private void AddCallBack()
    {
        // Removing first keeps repeated enables from adding the handlers twice.
        this.RemoveCallBack();
        Griffon.Models.UserInfoModel.Get().OnChange += this.UpdateUserInfo;
        Griffon.Models.StackItemModel.Get().OnChange += this.UpdateStackItem;
    }

    private void RemoveCallBack()
    {
        Griffon.Models.UserInfoModel.Get().OnChange -= this.UpdateUserInfo;
        Griffon.Models.StackItemModel.Get().OnChange -= this.UpdateStackItem;
    }

    private void UpdateStackItem(Griffon.Models.StackItemModel model)
    {
        this.UpdateGachaCount();
    }

    private void UpdateUserInfo(Griffon.Models.UserInfoModel model)
    {
        this.UpdateGachaCount();
    }

    private void UpdateGachaCount()
    {
        if (this.eventLotteryData == null)
        {
            return;
        }

        // チケットの枚数
        var ticket = Griffon.Models.StackItemModel.Get().GetInfo(this.eventLotteryData.paymentStackedItemCode);
        stackedItemCountLabel.text = ticket.Count.ToString();

        // チケットでのガチャ可能回数
        var gachaCount = ticket.Count / this.eventLotteryData.cost;

        // CP
        var cp = Griffon.Models.UserInfoModel.Get().Cp;
        // Uses the same id - 1 offset that UIExEventGachaMenu uses for its CP single draw.
        var lotteryID = this.eventLotteryData.id - 1;
        var lotteryData = LotteryTableHelper.GetLotteryData(lotteryID);
        if (lotteryData != null)
        {
            // Ticket draws and CP draws are added together. For example, 5 tickets at cost 2 give
            // 2, and 100 CP at cost 30 give 3, for a badge of 5.
            gachaCount += cp / lotteryData.cost;
        }

        // The stone label is optional and is filled only when it is assigned.
        if (stoneCountLabel != null)
        {
            stoneCountLabel.text = cp.ToString();
        }

        gachaCountText.Hide(gachaCount == 0);
        gachaCountText.Text = gachaCount.ToString();
    }

    private void OnExEventGacha(GameObject gameobject)
    {
        UIGachaMenu.Get(obj => {
            obj.SelectedEventPosition = this.targetLotteryPosition;
            obj.OpenByType(UIGachaMenu.GachaDisplayType.ExEventGacha);
        });
    }
}
