/*
 * Window listing the passive skills the selected character may see, built once in Start from the
 * master table. Skills of another job and unowned secret skills are left out. Open turns the
 * learnt-only filter off and refreshes selection marks and locks from PassiveSkillModel. Clicking
 * an item closes the window and passes its data to OnDecide subscribers.
 */
using UnityEngine;
using GriffonData;
using Griffon.Models;
using System;
using System.Collections.Generic;

public class PassiveSkillList : WindowBase
{
    [SerializeField]
    private UILineUp itemRoot;

    [SerializeField]
    private GameObject itemPrefab;

    [SerializeField]
    private UILabel learntButtonLabel;

    /// <summary>
    /// Starts as an empty lambda, so raising it needs no null check.
    /// </summary>
    public event Action<PassiveSkillData> OnDecide = x => { };

    List<PassiveSkillItem> items = new List<PassiveSkillItem>();
    bool isLearntOnly;

    /// <summary>
    /// Setting this also updates the filter button's label.
    /// </summary>
    bool IsLearntOnly
    {
        get
        {
            return isLearntOnly;
        }
        set
        {
            isLearntOnly = value;
            UpdateLearntButtonLabel();
        }
    }

    /// <summary>
    /// 今現在装備品に選択されているPassiveSkill
    /// </summary>
    public PassiveSkillData CurrentData { get; set; }

    void Start()
    {
        var selectedChar = UserInfoModel.Get().GetSelectedCharacter();
        int index = 0;

        var model = PassiveSkillModel.Myself;
        foreach ( var data in DatabaseAsset.GetInstance().Database.PassiveSkillTable ) {
            var param = PassiveSkillTableHelper.GetPassiveSkillParam(data);

            // 自分の職業じゃないなら非表示
            if ( param.job.HasValue && (param.job.Value != selectedChar.JobType()) ) {
                continue;
            }

            // 未所持のシークレットは非表示
            var model_info = model.Get(data.code);
            // A skill is learnt when the model has an entry for its code. Unlearnt items get a
            // locked button.
            bool isLearnt = model_info != null;
            if ( !isLearnt && param.isSecret ) {
                continue;
            }

            // アイテム生成.
            var prefabObj = (GameObject)(GameObject.Instantiate(itemPrefab));
            Griffon.Utility.LinkObject(itemRoot.gameObject, prefabObj);
            var item = prefabObj.GetComponent<UILineUpItem>();
            // Indexes run in creation order; skipped skills take no index.
            item.m_listIndex = index++;
            var itemObject = prefabObj.GetComponent<PassiveSkillItem>();
            bool selected = (model_info != null) ? model_info.Selected : false;
            int? level = (model_info != null) ? (int?)model_info.Level : null;
            itemObject.SetPassiveSkill(data, level, isLearnt, selected, !isLearnt);
            // クリックされた時に呼ばれるActionを登録.
            itemObject.OnClickItem += OnClickItem;
            items.Add(itemObject);
        }

        itemRoot.Reposition();
    }

    public override void Open()
    {
        base.Open();
        IsLearntOnly = false;
        UpdateItemStatus();
    }

    private void UpdateItemStatus()
    {
        var model = PassiveSkillModel.Myself;
        foreach ( var itemObject in items ) {
            bool selected = model.IsSelected(itemObject.Info.code);
            bool currentData = (CurrentData != null) && (CurrentData == itemObject.Info);
            // With the filter on, unlearnt items are hidden, and Reposition below closes the gaps.
            itemObject.gameObject.SetActive(!IsLearntOnly || itemObject.IsLearnt);
            itemObject.SetSelected(selected);
            // An item is locked when it is unlearnt or equipped in another slot. If A is equipped
            // and the slot being edited holds B, A is locked; when editing the slot that holds A,
            // A stays clickable.
            itemObject.SetButtonLock(!itemObject.IsLearnt || (selected && !currentData));
        }
        itemRoot.Reposition();
    }

    private void UpdateLearntButtonLabel()
    {
        // Uses label string 5 while the filter is on and 4 while it is off.
        uint id = (uint)(IsLearntOnly ? 5 : 4);
        learntButtonLabel.text =
            StringTableHelper.GetStringData(110u, id);
    }

    /// <summary>
    /// PassiveSkillItemをクリックされた際の処理.
    /// </summary>
    /// <param name="item">Item.</param>
    private void OnClickItem(PassiveSkillItem item)
    {
        // Closes first, then passes the chosen skill to OnDecide.
        this.Close();
        OnDecide(item.Info);
    }

    private void OnClickLearnt()
    {
        IsLearntOnly = !IsLearntOnly;
        UpdateItemStatus();
    }

    private void OnClickClose()
    {
        this.Close();
    }
}
