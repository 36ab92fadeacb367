/*
 * Lists the passive skills learnable in an area. Initialize takes the area's entry from the
 * passive skill learning table and hides the whole part when there is none or it has no skills.
 * Otherwise it reuses pooled row objects, fills one per skill, orders them by list index,
 * repositions them and resets the scroll panel.
 */
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Griffon;
using GriffonData;
using UnityEngine;

public class LearningPassiveSkills : MonoBehaviour
{
    [SerializeField]
    private GameObject          partsRoot;
    [SerializeField]
    private GameObject          itemPrefab;
    [SerializeField]
    private GameObject          itemRoot;
    [SerializeField]
    private UILineUp            itemLineup;
    [SerializeField]
    private UIDraggablePanel    dragPanel;


    private List<GameObject>    items = new List<GameObject>();

    /// <summary>
    /// 覚えられるパッシブスキルをセットアップする
    /// </summary>
    /// <param name="areaId"></param>
    public void Initialize(QuestAreaIdentifier areaId)
    {
        var database = DatabaseAsset.GetInstance().Database;
        var table = database.PassiveSkillLearningTable;

        var learningParam = table.Find((obj) => obj.areaId == areaId);
        if (learningParam == null || learningParam.paramList.Count <= 0)
        {
            // セットアップするものがなかった
            this.partsRoot.SetActive(false);
            return;
        }

        this.partsRoot.SetActive(true);

        // Hiding every pooled row first keeps the rows of an earlier, longer list hidden: with 5
        // rows before and 3 skills now, 3 are reused and 2 stay off.
        this.items.ForEach((obj) => obj.SetActive(false));

        for (int i = 0; i < learningParam.paramList.Count; ++i)
        {
            // リストアイテムを作成
            var item = this.GetEmptyItem();
            var comp = item.GetComponent<LearningPassiveSkillItem>();
            // スキルへの情報を入れる
            comp.SetParam(learningParam.paramList[i]);

            // OrderNo を入れ直して配列順にセットアップする
            var uiItem = item.GetComponent<UILineUpItem>();
            uiItem.m_listIndex = i;
        }

        // 再配置
        this.itemLineup.Reposition();

        UIUtility.ResetPanelPosition(this.dragPanel.panel);
    }

    /// <summary>
    /// 空いているアイテムを生成して返す
    /// </summary>
    /// <returns></returns>
    private GameObject GetEmptyItem()
    {
        // Rows activated earlier in the same Initialize loop are skipped, so each skill gets its
        // own row; new rows are created under itemRoot and added to the pool.
        var item = this.items.Find((obj) => !obj.activeInHierarchy);
        if (item != null)
        {
            item.SetActive(true);
            return item;
        }

        // 無かったから作成する
        item = UIUtility.Instantiate(this.itemRoot, this.itemPrefab);
        item.SetActive(true);

        this.items.Add(item);
        return item;
    }
}
