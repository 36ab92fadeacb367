/*
 * One row of the level detail list, showing one level's number, powers and, if it has the label,
 * the required skill points.
 */
using Griffon.Models;
using UnityEngine;

// スキルレベル詳細 - アイテム
public class UISkillLevelDetailItem : UILineUpItem
{
    [SerializeField]
    private UILabel LevelLabel;

    [SerializeField]
    private UILabel PhysicalPowerLabel;

    [SerializeField]
    private UILabel MagicalPowerLabel;

    [SerializeField]
    private UILabel UseSkillPointLabel;

    private LevelSkillData skillLevelData;

    // セットアップ
    public void SetupItem(LevelSkillData _skillLevelData)
    {
        // Null is stored too, so that OnOpen later hides this row.
        this.skillLevelData = _skillLevelData;
        if(this.skillLevelData == null)
        {
            //セットアップしない場合はSetupItem(null)で呼び出して
            //以降のセットアップ処理をスキップさせる
            return;
        }
        this.LevelLabel.text = string.Format(StringTableHelper.GetStringData(64u, 30u), this.skillLevelData.skillData.level);
        this.PhysicalPowerLabel.text = this.skillLevelData.PhysicalPower.ToString("0.##");
        this.MagicalPowerLabel.text = this.skillLevelData.MagicalPower.ToString("0.##");

        // The skill-point label is optional; rows without it skip this step.
        if(null != this.UseSkillPointLabel)
        {
            this.UseSkillPointLabel.text = this.skillLevelData.skillData.requiredPoints.ToString();
        }
    }

    public void OnOpen()
    {
        // The row is active exactly when the last SetupItem call gave it data.
        this.gameObject.SetActive(this.skillLevelData != null);
    }
}
