/*
 * Entry button for the event gacha at a set lottery position. On enable it asks GachaModel whether
 * that event is running; if it is, it shows the button, stores the payment item and price,
 * subscribes to stacked item changes and starts the countdown, and otherwise it hides. The badge
 * shows how many single draws the held items can pay for. Pressing the button opens the gacha menu
 * on the event tab for this position.
 */
using UnityEngine;
using GriffonData;

public class UIGachaEventMenuButton : GriffonBehaviour
{
    [SerializeField]
    private LOTTERY_POSITION targetLotteryPosition;

    [SerializeField]
    private GameObject targetObject;

    [SerializeField]
    private UILabel stackedItemCountLabel;

    [SerializeField]
    private UITextFrame gachaCountText;

    [SerializeField]
    private UIRemainingTime remainingTime;

    // アイテムコード
    private int costStackedItemCode = 0;

    // 単発価格
    private int cost = 0;

    void OnDestroy()
    {
        RemoveCallBack();
    }

    void OnEnable()
    {
        remainingTime.OnReachedTimeLimit += OnReachedTimeLimit;
        Griffon.Models.GachaModel.IsDuringEventLot(targetLotteryPosition, info => {
            targetObject.SetActive(true);
            this.costStackedItemCode = info.paymentStackedItemCode;
            this.cost = info.cost;
            this.AddCallBack();
            this.UpdateStackItem(Griffon.Models.StackItemModel.Get());
            this.remainingTime.SetEndTime(info.endAt);
        }, () => {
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
        // Clearing the code turns later stacked item notifications into no-ops.
        this.costStackedItemCode = 0;
    }

    private void AddCallBack()
    {
        // Removing first keeps repeated enables from subscribing twice.
        this.RemoveCallBack();
        Griffon.Models.StackItemModel.Get().OnChange += this.UpdateStackItem;
    }

    private void RemoveCallBack()
    {
        Griffon.Models.StackItemModel.Get().OnChange -= this.UpdateStackItem;
    }

    private void UpdateStackItem(Griffon.Models.StackItemModel model)
    {
        if (this.costStackedItemCode == 0)
        {
            return;
        }

        var info = model.GetInfo(costStackedItemCode);
        stackedItemCountLabel.text = info.Count.ToString();

        // Whole draws affordable; for example, 7 items at cost 3 gives 2, and the badge is hidden
        // at 0.
        var gachaCount = info.Count / this.cost;
        gachaCountText.Hide(gachaCount == 0);
        gachaCountText.Text = gachaCount.ToString();
    }

    private void OnEventGacha(GameObject gameobject)
    {
        UIGachaMenu.Get(obj => {
            obj.SelectedEventPosition = this.targetLotteryPosition;
            obj.OpenByType(UIGachaMenu.GachaDisplayType.EventGacha);
        });
    }
}
