/*
 * Shows one star beast slot of a quest's detail. SetStarMonster reads the icon id and hint at the
 * given index of the quest's arrays. An id of 0 switches the slot to the empty state. Otherwise
 * the icon and frame are tinted white when completed or uncompletedColor when not, and the hint
 * shows only while the slot is not completed.
 */
using UnityEngine;
using Griffon;
using GriffonData;

/// <summary>
/// クエスト詳細情報に描画する星獣モブ情報
/// </summary>
public class UIQuestDetailStarMob : MonoBehaviour
{
    /// <summary>
    /// アイコンフレーム
    /// </summary>
	[SerializeField]
	private UISprite frameSprite;

    /// <summary>
    /// 星獣モンスターのアイコン
    /// </summary>
	[SerializeField]
    private UIMonsterIcon icon;

    /// <summary>
    /// 星獣を未発見だった場合のゲームオブジェクト
    /// </summary>
    [SerializeField]
    private GameObject collectEmpty;

    /// <summary>
    /// 星獣を発見している場合のゲームオブジェクト
    /// </summary>
    [SerializeField]
    private GameObject collectCompleted;

    /// <summary>
    /// コンプリートしているかどうかで出し分けるヒントラベル
    /// </summary>
    [SerializeField]
    private GameObject collectHint;
    [SerializeField]
    private UILabel hintLabel;

    /// <summary>
    /// 未コンプリート時に変化を付けるための専用のカラー
    /// </summary>
    [SerializeField]
    private Color uncompletedColor;
    
    /// <summary>
    /// 星獣のデータをセットアップする
    /// </summary>
    /// <param name="info"></param>
    /// <param name="index"></param>
    public void SetStarMonster(QuestTableItem info, int index, bool isCompleted)
    {
        uint starMonsterIconId = info.starMonsterIconID[index];
        if (starMonsterIconId == 0)
        {
            SetEmpty();
        }
        else
        {
            collectEmpty.SetActive(false);
            // Completed slots show the completed marker and no hint.
            collectCompleted.SetActive(isCompleted);
            // アイコンをセットアップ
            var color = isCompleted ? Color.white : uncompletedColor;
            this.icon.SetupPicture(starMonsterIconId, color);
            // フレームのカラーを設定
            this.frameSprite.color = color;
            // ヒントに詳細を書く
            this.collectHint.SetActive(!isCompleted);
            // ヒントはその他の部分を拾っておく
            this.hintLabel.text = info.starMonsterHint[index];
        }
    }

    /// <summary>
    /// 見つかっていない状態にする
    /// </summary>
    private void SetEmpty()
    {
        // The frame tint is reset to white so an earlier uncompleted tint does not stay on an
        // empty slot.
        this.frameSprite.color = Color.white;
        this.collectEmpty.SetActive(true);
        this.icon.SetupPicture(0);
        this.collectCompleted.SetActive(false);
        this.collectHint.SetActive(false);
    }
}
