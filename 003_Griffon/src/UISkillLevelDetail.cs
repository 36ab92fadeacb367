/*
 * Level detail window for one skill: Setup writes the current level and powers, then fills a fixed
 * pool of list items with the levels that follow. Open activates only the items holding data, lays
 * the list out and resets the scroll panel. Setup must run before Open.
 */
using Griffon.Models;
using System.Collections.Generic;
using UnityEngine;

// スキルレベル詳細表示
public class UISkillLevelDetail : WindowBase
{
    [SerializeField]
    private UILabel SkillNameLabel;

    [SerializeField]
    private UILabel NowLevel;

    [SerializeField]
    private UILabel NowPhysical;

    [SerializeField]
    private UILabel NowMagical;

    [SerializeField]
    private UIPanel DraggableRoot;

    // 次のレベル情報リスト
    [SerializeField]
    private UISkillLevelDetailItemList LevelItemList;

    [SerializeField]
    private UILabel TotalSkillPoint;

    private BuildupSkillNodeBase skillNode;

    // セットアップ
    public void Setup(BuildupSkillNodeBase _skillNode)
    {
        this.skillNode = _skillNode;
        this.SkillNameLabel.text = this.skillNode.SkillName;

        this.NowLevel.text = string.Format(StringTableHelper.GetStringData(64u, 51u), this.skillNode.Level);

        // 現在のスキルパラメータ表示
        LevelSkillData nowData = this.skillNode.NowLevelData();
        this.NowPhysical.text = nowData.PhysicalPower.ToString("0.##");
        this.NowMagical.text = nowData.MagicalPower.ToString("0.##");

        // 次以上の情報をリスト表示

        List<UISkillLevelDetailItem> getItemList = this.LevelItemList.ItemList;
        // Every item is cleared and hidden first so that rows from a previous skill never remain.
        foreach (UISkillLevelDetailItem listItem in getItemList)
        {
            listItem.SetupItem(null);
            listItem.gameObject.SetActive(false);
        }

        int listViewNum = 0;
        int itemListMax = getItemList.Count;
        // Fills the levels after the current one up to MaxLevel and stops when the items run out,
        // e.g. level 3, max 10 and 5 items show levels 4 to 8; a level missing from LevelData
        // leaves its item hidden but still uses up that slot.
        for (int i = this.skillNode.Level + 1; i <= this.skillNode.MaxLevel && listViewNum < itemListMax; ++i, ++listViewNum)
        {
            LevelSkillData listData;
            if (this.skillNode.LevelData.TryGetValue(i, out listData))
            {
                getItemList[listViewNum].gameObject.SetActive(true);
                getItemList[listViewNum].SetupItem(listData);
            }
        }

        // Total points are written only when the label exists.
        if (null != TotalSkillPoint)
        {
            BuildupSkillNode node = skillNode as BuildupSkillNode;
            TotalSkillPoint.text = node.TotalSkillPoint.ToString();
        }
    }

    public override void Open()
    {
        base.Open();
        // Items are activated or hidden before Reposition lays out the list.
        this.OnOpenForSkillDetailItems();
        this.LevelItemList.Reposition();

        UIUtility.ResetPanelPosition(DraggableRoot);
    }

    // クローズボタン
    private void OnClickClose()
    {
        this.Close();
    }

    // リスト項目のオープン
    private void OnOpenForSkillDetailItems()
    {
        List<UISkillLevelDetailItem> getItemList = this.LevelItemList.ItemList;
        foreach (UISkillLevelDetailItem listItem in getItemList)
        {
            listItem.OnOpen();
        }
    }
}
