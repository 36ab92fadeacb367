/*
 * Base window for stamp sheets such as login bonuses. Open hides the list items, resets the
 * scroll, fills the pickup bonus and period, clears IsReady and IsFinish and locks the close
 * button; Opened then builds the list from GetStampSheet and starts PlayProduction. UpdateList
 * creates extra list items through ResourceUIGenerator when the sheet has more rewards than items,
 * and UpdateItem fills the items and sets IsReady, which PlayProduction waits for before the stamp
 * effect and get message. OnClose only sets IsFinish and PlayProduction calls Close, so an
 * override that drops that wait leaves the window open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Griffon.Models;
using UnityEngine;

/// <summary>
/// スタンプシートUI
/// </summary>
public class UIStampSheet : WindowBase
{
    //========================
    // インスペクター
    //========================
    /// <summary>
    /// スタンプリスト項目
    /// </summary>
    [SerializeField]
    protected List<UIStampSheetListItem> itemList = null;

    /// <summary>
    /// スタンプリスト
    /// </summary>
    [SerializeField]
    protected UILineUp lineUp = null;

    /// <summary>
    /// リストパネル
    /// </summary>
    [SerializeField]
    protected UIDraggablePanel dragPanel = null;

    /// <summary>
    /// 閉じるボタン
    /// </summary>
    [SerializeField]
    protected GameButton closeButton = null;

    /// <summary>
    /// 特別ボーナスのスタンプリスト項目
    /// </summary>
    [SerializeField]
    protected UIStampSheetListItem pickupBonusItem = null;

    /// <summary>
    /// 特別ボーナスの情報を補足するラベル
    /// </summary>
    [SerializeField]
    protected UILabel extraLabel = null;

    /// <summary>
    /// 期間表示ラベル
    /// </summary>
    [SerializeField]
    protected UILabel periodLabel = null;

    /// <summary>
    /// スタンプ獲得メッセージ
    /// </summary>
    [SerializeField]
    protected UIProductionAnimController getMessageAnimCtrl = null;

    /// <summary>
    /// スタンプ獲得ラベル
    /// </summary>
    [SerializeField]
    protected UILabel getMessageLabel = null;

    //========================
    // パブリックプロパティ
    //========================
    /// <summary>
    /// 準備ができているか
    /// </summary>
    protected bool IsReady { get; set; }

    /// <summary>
    /// 処理が完了しているか
    /// </summary>
    protected bool IsFinish { get; set; }

    /// <summary>
    /// スタンプ情報を返す
    /// </summary>
    /// <returns> スタンプ情報 </returns>
    protected virtual StampSheetModel GetStampSheet()
    {
        // Subclasses override this to choose the sheet; each method here gets the sheet through
        // it.
        return StampSheetModel.Get(Solleren.Griffon.Network.STAMP_TYPE.LOGIN);
    }

    /// <summary>
    /// 各スタンプ項目となるオブジェクトのResourceIDを返す
    /// これは継承するクラスで定義させる事
    /// </summary>
    protected virtual Game.NewResources.ResourceID GetListItemResourceID()
    {
        return Game.NewResources.ResourceID.LoginBonusListItem;
    }

    /// <summary>
    /// オープン
    /// </summary>
    public override void Open()
    {
        base.Open();

        // 項目リストを隠しておく
        foreach (var item in this.itemList)
        {
            // Items start hidden; UpdateItem opens only those that have a reward.
            item.gameObject.SetActive(false);
        }
        // ドラッグパネルの位置を場所を初期化する
        UIUtility.ResetPanelPosition(this.dragPanel.panel);

        // スタンプ獲得演出メッセージ
        if (this.getMessageAnimCtrl != null)
        {
            this.getMessageAnimCtrl.gameObject.SetActive(false);
        }

        // 特別ボーナス
        this.UpdatePickupBonus();

        // 期間
        this.UpdatePeriod();

        // 演出の準備関係
        this.IsReady = false;
        // Both flags are reset on each open, so a reused window waits for a fresh list and a fresh
        // close press.
        this.IsFinish = false;

        // 閉じるボタンを押すまで、閉じることができないように
        this.closeButton.SetButtonLock(true);
    }

    protected override void Opened()
    {
        base.Opened();

        // リストの生成を行い終え次第プロダクション再生
        this.UpdateList(this.GetStampSheet());
        this.StartCoroutine(this.PlayProduction());
    }

    /// <summary>
    ///  Close
    /// </summary>
    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// 特別ボーナスを更新
    /// </summary>
    private void UpdatePickupBonus()
    {
        // Skips the lookup when neither pickup widget is assigned; if only one is assigned, that
        // one is still updated.
        if ((this.pickupBonusItem == null) && (this.extraLabel == null))
        {
            // 特別ボーナスを使用しない場合はここで終了
            return;
        }

        StampSheetModel stampSheet = this.GetStampSheet();
        StampSheetModel.StampRewardInfo pickUpBonusInfo = stampSheet.GetPickupStampResult();
        if (pickUpBonusInfo != null)
        {
            if (this.pickupBonusItem != null)
            {
                WindowBase.OpenWnd(this.pickupBonusItem);
                this.pickupBonusItem.SetInfo(pickUpBonusInfo, stampSheet.AchievementCount.Value, true);
            }
            if (this.extraLabel != null)
            {
                this.extraLabel.text = string.Format(StringTableHelper.GetStringData(5, 3), StampSheetModel.GetStampResultName(pickUpBonusInfo), stampSheet.GetNumberOfTimesToNeedForStampResult(pickUpBonusInfo));
            }
        }
        else
        {
            if (this.pickupBonusItem != null)
            {
                WindowBase.CloseWnd(this.pickupBonusItem);
            }
            if (this.extraLabel != null)
            {
                this.extraLabel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 期間の情報を更新
    /// </summary>
    private void UpdatePeriod()
    {
        if (this.periodLabel == null)
        {
            return;
        }

        this.periodLabel.text = this.GetStampSheet().Message;
    }

    /// <summary>
    /// リストを更新
    /// </summary>
    private void UpdateList(StampSheetModel model)
    {
        var total_item_num = model.RewardList.Count;
        var remain_item_num = total_item_num - this.itemList.Count;
        if (0 < remain_item_num) {

			// New items are numbered after the existing ones, from Count + 1 plus the generator's
			// index.
			int materialListItemIndex = this.itemList.Count + 1;

			// 新しくリスト項目を生成しリスト。リストが増え終えたら更新する
			ResourceUIGenerator.Add(this.gameObject).Setup(
				(go, index) => {
					var item = go.GetComponent<UIStampSheetListItem>();
                    item.Setup(dragPanel, materialListItemIndex + index);
					this.itemList.Add(item);
					// Created items stay hidden until UpdateItem opens them.
					go.SetActive(false);
				},
				(_) => {
					// The finish callback fills the items after the new ones are added, so
					// UpdateItem sees the grown list.
					this.UpdateItem(model);
				},
				this.GetListItemResourceID(),
				remain_item_num,
				this.lineUp.gameObject
			);
            // Returns early; UpdateItem runs from the finish callback instead.
            return;
        }

        this.UpdateItem(model);
    }

    /// <summary>
    /// リスト項目を個別で更新
    /// </summary>
    private void UpdateItem(StampSheetModel model)
    {
        // リストを更新する
        int loopCount = 0;
        int listCount = this.itemList.Count;
        
        // 特別ボーナス情報を貰っておく
        var pickupBonusInfo = model.GetPickupStampResult();

        foreach (var awardInfo in model.RewardList)
        {
            // Stops once every list item has been used.
            if (listCount <= loopCount)
            {
                break;
            }

            var item = this.itemList[loopCount];
            WindowBase.OpenWnd(item);
            // The pickup highlight is set only on the item whose position equals the pickup
            // result's Index.
            item.SetInfo(awardInfo, model.AchievementCount.Value, (pickupBonusInfo != null && loopCount == pickupBonusInfo.Index));

            loopCount++;
        }

        // 不足しているアイテムがあれば、表示しておく
        for (; loopCount < listCount; ++loopCount)
        {
            // Items past the reward count are closed.
            WindowBase.CloseWnd(this.itemList[loopCount]);
        }
        // リストを並び直す
        this.lineUp.Reposition();
        // IsReady is set only after layout and the scroll reset, so PlayProduction starts with the
        // final list.
        UIUtility.ResetPanelPosition(this.dragPanel.panel);

        // リストの生成が終わったので準備状態にしておく
        this.IsReady = true;
    }

    /// <summary>
    /// プロダクション再生
    /// </summary>
    protected virtual IEnumerator PlayProduction()
    {
        // 準備が終わるまで待つ
        while (this.IsReady == false)
        {
            yield return null;
        }

        // 獲得したスタンプにエフェクトをくっつける
        yield return this.StartCoroutine(this.PlayStampEffect());

        // 獲得したスタンプの記録を表示
        yield return this.StartCoroutine(this.PlayGetMessage());

        // 閉じる用のボタンを押して閉じることができるように
        this.closeButton.SetButtonLock(false);

        // 完了状態になったら閉じる
        while (this.IsFinish == false)
        {
            yield return null;
        }

        this.Close();
    }

    /// <summary>
    /// 獲得エフェクトを再生
    /// </summary>
    protected IEnumerator PlayStampEffect()
    {
        // リスト項目の更新が終わるまで少し待つ
        yield return null;

		// 獲得したスタンプにエフェクトをくっつける
		var get_index = this.GetStampSheet().GetLastAchievementRewardIndex();
		// The index of the latest achieved reward picks the item the effect is placed at.
		var stampItemGO = this.itemList[get_index].gameObject;

		if (this.itemList[get_index] != null && this.lineUp.gameObject != null) {
			ResourceUIGenerator.Add(this.lineUp.gameObject).Setup(
				(go, index) => {
					go.transform.position = stampItemGO.transform.position;
					NGUITools.ResetTransform(go);
				},
				(_) => {
					// 新規で追加したエフェクトは最前面にしておきたい
					for (int i = 0; i < this.itemList.Count; ++i) {
						// Each stamp item is toggled off and back to its earlier state once the
						// effect is added so the effect stays in front.
						bool wasActive = this.itemList[i].gameObject.activeSelf;
						this.itemList[i].gameObject.SetActive(false);
						this.itemList[i].gameObject.SetActive(wasActive);
					}
					this.lineUp.Reposition();
					this.lineUp.Reposition();
				},
				EffectUIResourceID.StampGetEffect, 1, this.lineUp.gameObject
			);
		}
    }

    /// <summary>
    /// スタンプ獲得メッセージを再生
    /// </summary>
    protected IEnumerator PlayGetMessage()
    {
        if (this.getMessageAnimCtrl == null)
        {
            // 演出メッセージを使わない場合はここで終了
            yield break;
        }

        this.getMessageAnimCtrl.gameObject.SetActive(true);

		// This time's stamp result supplies the name shown in the message.
		var stam_item = GetStampSheet().GetThisTimeStampResult();
        this.getMessageLabel.text = string.Format(
			StringTableHelper.GetStringData(5, 6),
			StampSheetModel.GetStampResultName(stam_item)
		);

        // Plays animation 1, then yields every frame until IsPlay turns false.
        this.getMessageAnimCtrl.Play(1);
        while (this.getMessageAnimCtrl.IsPlay)
        {
            yield return null;
        }
    }

    /// <summary>
    /// 閉じるパネルが選ばれた
    /// </summary>
    /// <param name="gameobject">閉じるボタンとして選ばれたゲームオブジェクト</param>
    private void OnClose(GameObject gameobject)
    {
        // Only raises the flag; PlayProduction sees it on its next frame and closes the window,
        // and until it unlocks the button this handler cannot be reached by a press.
        this.IsFinish = true;
    }
}
