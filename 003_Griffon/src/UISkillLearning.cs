/*
 * Skill learning window for one tree node: it shows the name, icon, description, attribute, added
 * state text, a level gauge and the current and next-level stats, and it sends a level-up request
 * when the learn button is pressed. The request's callback unlocks the buttons and closes the
 * window. Separately, the model's OnChangeSkill event for the same skill starts a coroutine that
 * plays a learn or level-up effect, redraws the stats for the old and new level, waits for the
 * effect to end and closes. Setup must run before Open, which reads the stored node.
 */
using System.Collections;
using Griffon;
using Griffon.Models;
using UnityEngine;

// スキル習得
public class UISkillLearning : WindowBase
{
    [SerializeField]
    private int learningEffectID;

    [SerializeField]
    private int levelupEffectID;

    [SerializeField]
    private UILabel SkillNameLabel;

    [SerializeField]
    private UISkillIcon SkillIcon;

    [SerializeField]
    private UILabel SkillInformation;

    [SerializeField]
    private GameButton LearningButton;

    [SerializeField]
    private GameButton CancelButton;

    [SerializeField]
    private UILabel LearningButtonLabel;

    [SerializeField]
    private GaugeBase LevelGauge;

    /// <summary>
    /// 現在と次のレベルパラメータ
    /// </summary>
    [System.Serializable]
    protected class LevelParam
    {
        [SerializeField]
        public UILabel Level;

        [SerializeField]
        public UILabel PhysicalPower;

        [SerializeField]
        public UILabel MagicalPower;

        [SerializeField]
        public UILabel CoolTime;

        // アイテム配置設定
        public void VisibleItem(bool isVisible)
        {
            this.Level.cachedGameObject.SetActive(isVisible);
            this.PhysicalPower.cachedGameObject.SetActive(isVisible);
            this.MagicalPower.cachedGameObject.SetActive(isVisible);
            this.CoolTime.cachedGameObject.SetActive(isVisible);
        }
    }

    [SerializeField]
    private UILabel AbnormalStatus;

    [SerializeField]
    private UISkillAttributeIcon Attribute;

    [SerializeField]
    private LevelParam NowLevel = new LevelParam();

    [SerializeField]
    private LevelParam NextLevel = new LevelParam();

    [SerializeField]
    private System.Collections.Generic.List<ConditionIcon> ConditionIconUIList;

    /// <summary>
    /// Node set by Setup; Open, the button handlers and the level-up coroutine all read it.
    /// </summary>
    private BuildupSkillNode skillNode;

    private EffectRootController effectRoot;

    /// <summary>
    /// Passed to every effect load and disposed in OnDestroy.
    /// </summary>
    private EffectOwner effectOwner = new EffectOwner();

    private void Start()
    {
        effectRoot = EffectRootController.FindEffectRoot();
        // Removed in OnDestroy; the handler runs for every skill change and filters by skill code.
        SkillTreeBuildModel.Myself.OnChangeSkill += this.OnSkillLevelUp;
    }

    private void OnDestroy()
    {
        effectOwner.Dispose();
        SkillTreeBuildModel.Myself.OnChangeSkill -= this.OnSkillLevelUp;
    }

    /// セットアップ
    public void Setup(BuildupSkillNode _skillNode)
    {
        this.skillNode = _skillNode;
        this.UpdateSkillParameter();
    }

    /// 表示パラメータの更新
    private void UpdateSkillParameter()
    {
        this.SkillNameLabel.text = this.skillNode.SkillName;
        LevelGauge.MaxValue = skillNode.MaxLevel;
        LevelGauge.NowValue = skillNode.Level;
        LevelSkillData nowSkillData = this.skillNode.NowLevelData();
        LevelSkillData nextSkillDate = null;
        // Next-level data is read only for learnt skills, so an unlearnt skill shows no next-level
        // row.
        if ( this.skillNode.IsLearnt ) {
            nextSkillDate = skillNode.NextLevelData();
        }
        this.SkillInformation.text = this.skillNode.NowLevelData().skillData.description;

        UpdateLevelDisplay(nowSkillData, nextSkillDate);

        SkillIcon.SetSkillIconID(nowSkillData.skillData.icon_id);
        this.AbnormalStatus.text = nowSkillData.AddStateText;
        Attribute.Setup(nowSkillData.Attribute);
        // Every condition icon starts hidden here; ShowAbnormalStatusIcon, called from Open, shows
        // the ones the skill has.
        foreach (var conditionUI in ConditionIconUIList)
        {
            conditionUI.gameObject.SetActive(false);
        }

        // The button is locked at max level; Open applies the same lock again.
        this.LearningButton.SetButtonLock(this.skillNode.IsMaxLevel);
        // String 16 of table 64 labels the button for unlearnt skills and string 17 for learnt
        // ones.
        if (false == this.skillNode.IsLearnt)
        {
            this.LearningButtonLabel.text = StringTableHelper.GetStringData(64u, 16u);
        }
        else
        {
            this.LearningButtonLabel.text = StringTableHelper.GetStringData(64u, 17u);
        }
    }

    // アビノマールステータスアイコンを表示
    private void ShowAbnormalStatusIcon()
    {
        LevelSkillData skillData = this.skillNode.NowLevelData();

        // Slots beyond the skill's condition count are hidden, e.g. 2 conditions with 4 slots show
        // slots 0 and 1 and hide 2 and 3.
        int limit = skillData.ConditionIconNameList.Count;
        for (int i = 0; i < this.ConditionIconUIList.Count; ++i)
        {
            if (i < limit)
            {
                this.ConditionIconUIList[i].gameObject.SetActive(true);
                string iconName = skillData.ConditionIconNameList[i];
                this.ConditionIconUIList[i].SetCondition(iconName);
            }
            else
            {
                this.ConditionIconUIList[i].gameObject.SetActive(false);
            }
        }
    }

    public override void Open()
    {
        base.Open();
        // Unlocks the cancel button, and the learn button unless the skill is at max level.
        this.LearningButton.SetButtonLock(this.skillNode.IsMaxLevel);
        this.CancelButton.SetButtonLock(false);
        // Next-level stats are shown only for learnt skills, matching the data
        // UpdateSkillParameter read.
        this.NextLevel.VisibleItem(this.skillNode.IsLearnt);
        this.ShowAbnormalStatusIcon();
    }

    protected override void Opened()
    {
        base.Opened();

        (new EventTrigger(new EventSelectSkillParam(skillNode.masterSkillCode))).Event_Skill_Enter_Learning();
    }

    public override void Close()
    {
        base.Close();

        (new EventTrigger()).Event_Skill_Exit_Learning();
    }

    // 習得ボタン
    private void OnClickLearning()
    {
        // A locked skill only logs an error; no request is sent and the buttons stay as they are.
        if (this.skillNode.IsLocked)
        {
            Logger.Error(this.skillNode.SkillName + " : this skill is can't Learning.");
            return;
        }

        // Both buttons stay locked until the request callback runs, so a second request cannot be
        // sent meanwhile.
        this.LearningButton.SetButtonLock(true);
        this.CancelButton.SetButtonLock(true);
        // Requests one level above the current one, e.g. 0 to 1 when learning and 3 to 4 for a
        // level-up.
        LearntSkillModel.Myself.RequestLevelup(skillNode.masterSkillCode, skillNode.Level + 1, null, () =>
        {
            this.LearningButton.SetButtonLock(false);
            this.CancelButton.SetButtonLock(false);
            this.Close();
        });
    }

    //スキルレベルアップ通知を受け取った時
    private void OnSkillLevelUp(BuildupSkillNode _skillNode)
    {
        //対象スキルのレベルが上がった時にのみ
        if (skillNode.masterSkillCode == _skillNode.masterSkillCode)
        {
            // The node already holds the new level here, so the previous level is taken as one
            // below it.
            StartCoroutine(LevelupSkill(skillNode.Level - 1, skillNode.Level));
        }
    }

    //スキルレベルアップ
    private IEnumerator LevelupSkill(int lastLevel, int newLevel)
    {
        EffectController ctrl = null;
        bool result = false;
        // From level 0 the learning effect plays, otherwise the level-up effect.
        int effect_id = ((lastLevel == 0) ? learningEffectID : levelupEffectID);

        EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
        notify.OnResultController = delegate (EffectController obj)
        {
            ctrl = obj;
            result = true;
        };

        effectRoot.CreateEffectToController(effect_id, false, Vector3.zero, notify);

        // The effect is created through the callback, and the stats are not redrawn until it
        // arrives.
        while (!result)
        {
            yield return null;
        }

        Vector3 pos = ctrl.transform.localPosition;
        // Places the effect at this window's z position minus 1.
        pos.z = transform.position.z - 1.0f;
        ctrl.transform.localPosition = pos;

        // スキルパラメータ変更
        {
            SkillNameLabel.text = this.skillNode.SkillName;

            var newLevelData = this.skillNode.GetLevelData(newLevel);
            // A first learn shows the new level as current with no next row; a level-up shows the
            // old level as current and the new one as next, e.g. 3 then 4.
            if (lastLevel != 0)
            {
                UpdateLevelDisplay(skillNode.GetLevelData(lastLevel), newLevelData);
            }
            else
            {
                UpdateLevelDisplay(newLevelData, null);
            }

            SkillIcon.SetSkillIconID(newLevelData.skillData.icon_id);
            AbnormalStatus.text = newLevelData.AddStateText;
            Attribute.Setup(newLevelData.Attribute);

            // The gauge goes from the last level to the new one.
            LevelGauge.NowValue = lastLevel;
            LevelGauge.NextValue = newLevel;
        }

        // 演出が終わるまで待つ
        while (ctrl.isPlaying())
        {
            yield return null;
        }

        // The window closes only after the effect stops playing.
        Close();
    }

    private void UpdateLevelDisplay(LevelSkillData nowData, LevelSkillData nextData)
    {
        if (nowData != null)
        {
            // Current-level rows use strings 30 to 32 of table 64: 30 for the level, 31 for both
            // powers and 32 for cool time.
            uint llevel = 30u;
            NowLevel.Level.text = string.Format(StringTableHelper.GetStringData(64u, llevel), nowData.skillData.level);
            NowLevel.PhysicalPower.text = string.Format(StringTableHelper.GetStringData(64u, llevel + 1), nowData.PhysicalPower);
            NowLevel.MagicalPower.text = string.Format(StringTableHelper.GetStringData(64u, llevel + 1), nowData.MagicalPower);
            NowLevel.CoolTime.text = string.Format(StringTableHelper.GetStringData(64u, llevel + 2), nowData.skillData.coolTime);
        }
        if (nextData != null)
        {
            uint slevel = 40u;
            NextLevel.Level.text = string.Format(StringTableHelper.GetStringData(64u, slevel), nextData.skillData.level);
            // Each next-level stat uses the 30-series string when it equals the current value and
            // the 40-series string when it differs, e.g. physical 10 to 12 uses 41 and 10 to 10
            // uses 31; nowData must be non-null whenever nextData is.
            slevel = (nowData.PhysicalPower == nextData.PhysicalPower) ? 30u : 40u;
            NextLevel.PhysicalPower.text = string.Format(StringTableHelper.GetStringData(64u, slevel + 1), nextData.PhysicalPower);
            slevel = (nowData.MagicalPower == nextData.MagicalPower) ? 30u : 40u;
            NextLevel.MagicalPower.text = string.Format(StringTableHelper.GetStringData(64u, slevel + 1), nextData.MagicalPower);
            slevel = (nowData.skillData.coolTime == nextData.skillData.coolTime) ? 30u : 40u;
            NextLevel.CoolTime.text = string.Format(StringTableHelper.GetStringData(64u, slevel + 2), nextData.skillData.coolTime);
        }


        // The next-level row is hidden whenever there is no next data.
        NextLevel.VisibleItem(nextData != null);
    }

    // キャンセルボタン
    private void OnClickCancel()
    {
        this.Close();
    }
}
