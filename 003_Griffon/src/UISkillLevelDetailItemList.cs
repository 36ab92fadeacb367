/*
 * Layout list holding the level detail rows that UISkillLevelDetail fills and lays out.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
// スキルレベル詳細 - アイテムリスト
public class UISkillLevelDetailItemList : UILineUp
{
    [SerializeField]
    public List<UISkillLevelDetailItem> ItemList = new List<UISkillLevelDetailItem>();
}
