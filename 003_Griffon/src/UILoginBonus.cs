/*
 * Login bonus form of the stamp sheet: it reads the login stamp sheet and adds a list scroll and a
 * character drama to the base production. PlayProduction waits for the list built in Opened,
 * scrolls it with AdjustStampListPosition so the row holding the achieved stamps comes into view,
 * plays the stamp effect, picks one of three dramas, shows the get message, unlocks the close
 * button and closes once OnClose sets IsFinish. defaultListPosition, recorded in Start, is the
 * base each scroll offset is measured from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Griffon.Models;
using UnityEngine;

/// <summary>
/// ログインボーナス演出UI
/// </summary>
public class UILoginBonus : UIStampSheet
{
    //========================
    // プライベートフィールド
    //========================
    /// <summary>
    /// リストの初期位置
    /// </summary>
    private Vector3 defaultListPosition = Vector3.zero;

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        // Taken before any adjustment, so every offset in AdjustStampListPosition is measured from
        // the untouched position.
        this.defaultListPosition = this.lineUp.transform.position;
    }

	/// <summary>
	/// ログインボーナスシートを返す
	/// </summary>
	/// <returns> ログインボーナスシート</returns>
	protected override StampSheetModel GetStampSheet()
	{
		return StampSheetModel.Get(Solleren.Griffon.Network.STAMP_TYPE.LOGIN);
	}

    /// <summary>
    /// プロダクション再生
    /// </summary>
    protected override IEnumerator PlayProduction()
    {
        // 準備が終わるまで待つ
        while (this.IsReady == false)
        {
            yield return null;
        }

		// スタンプ情報追加後にリストの位置を調整する
		// 理由は、一件目の演出の後に「Close」ボタンが光ってしまうため
		// その光りを隠す為に画面外まで移動させる
		yield return null;
		// Runs one frame after IsReady, once UpdateItem's layout is in place.
		this.AdjustStampListPosition();

        // 獲得したスタンプにエフェクトをくっつける
        yield return this.StartCoroutine(this.PlayStampEffect());

        // 獲得したスタンプの演出を表示
		var sheet = this.GetStampSheet();
		var next_info = sheet.GetNextStampResult();		// sheet.GetThisTimeStampResult() だとシーンを跨いだ時に正しく動作しない…
		// A null next result takes the first drama; otherwise IsLastDay chooses between the other
		// two events.
		if (next_info == null) {
			yield return this.StartCoroutine( UICharacterDrama.WaitForPlay(
				CharacterDramaConstants.LoginBonus,
				(int)CharacterDramaConstants.LoginBonusEvent.CC10
			));
		}
		else if (sheet.IsLastDay) {
			yield return this.StartCoroutine( UICharacterDrama.WaitForPlay(
				CharacterDramaConstants.LoginBonus,
				(int)CharacterDramaConstants.LoginBonusEvent.CC20
			));
		}
		else {
			yield return this.StartCoroutine( UICharacterDrama.WaitForPlay(
                CharacterDramaConstants.LoginBonus, (int)CharacterDramaConstants.LoginBonusEvent.CC0
			));
		}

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
    /// リストの位置を調整
    /// </summary>
    private void AdjustStampListPosition()
    {
        // 現在のアイテムリストの高さを取る
        int listItemHeight = 0;
        // Row height is the lineup's vertical spacing plus the first item's height; with no items
        // it stays 0 and the method returns, so the division below never sees zero.
        if (0 < this.itemList.Count)
        {
			var itemObject = this.itemList[0];
			listItemHeight = this.lineUp.m_itemSpaceY + itemObject.GetLineUpItem.m_height;
        }
        if (listItemHeight == 0)
        {
            return;
        }
        
        StampSheetModel sheetModel = this.GetStampSheet();

		// スクロールパネルの高さを取る
        int panelClipHeight = (int)this.dragPanel.panel.clipRange.w;

        // パネルに今いくつの項目が表示されるか調べる
        int listPageNum = panelClipHeight / listItemHeight;

        // リストに表示される行数を計算する
        int lineAll = 0;
        // Row count is reward count divided by items per line, rounded up; for example 10 rewards
        // at 7 per line gives 1 plus 1 for the remainder, so 2 rows.
        if (0 < this.lineUp.m_maxPerLine)
        {
            int totalRewardNum = sheetModel.RewardList.Count;
            lineAll = totalRewardNum / this.lineUp.m_maxPerLine;
            if ((totalRewardNum != 0) && ((totalRewardNum % this.lineUp.m_maxPerLine) != 0))
            {
                lineAll++;
            }
        }

        // リストの移動値が確定
        int fixModValue = lineAll - listPageNum;

        // 動かす距離を調べる
        int moveHeight = 0;
        // Scrolls only when there are more rows than the panel shows; for example a 300-high panel
        // with 100-high rows shows 3, 28 rewards at 7 per line make 4 rows, and 22 achieved stamps
        // need 4 rows, so the list moves by (4 - 3) * 100 = 100.
        if (0 < fixModValue)
        {
            int achievementNum = sheetModel.AchievementCount.Value;
            int achievementLine = achievementNum / this.lineUp.m_maxPerLine;
            if ((achievementNum != 0) && ((achievementNum % this.lineUp.m_maxPerLine) != 0))
            {
                achievementLine++;
            }

            if (listPageNum < achievementLine)
            {
                moveHeight = (achievementLine - listPageNum) * listItemHeight;
            }
        }

        // 動かす距離を確定
        UIUtility.SetPanelPosition(this.dragPanel.panel, (this.defaultListPosition.x), (this.defaultListPosition.y - moveHeight));
    }
}
