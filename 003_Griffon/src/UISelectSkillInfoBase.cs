/*
 * Shows the details of one skill-tree node (name, icon, physical and magical power, condition
 * icons, attribute, cool time and description) and can open a web detail page for it. Setup stores
 * a node and redraws it, and OnUpdateSkill redraws the same node after its data changes. While the
 * web view window is open, IsActiveNodeLocked is true, so Setup ignores new nodes and the shown
 * node stays fixed until that window closes. Subclasses supply the skill ID that goes into the
 * detail page URL.
 */
using System.Collections;
using Griffon;
using Griffon.Models;
using GriffonData;
using UnityEngine;

// スキル情報のベースクラス
public abstract class UISelectSkillInfoBase : GriffonBehaviour
{
    [SerializeField]
    private UILabel SkillName;

    [SerializeField]
    private UISkillIcon SkillIcon;

    [SerializeField]
    private UILabel PhysicalPower;

    [SerializeField]
    private UILabel MagicalPower;

    [SerializeField]
    private System.Collections.Generic.List<ConditionIcon> ConditionIconUIList;

    [SerializeField]
    private UISkillAttributeIcon Attribute;

    [SerializeField]
    private UILabel CoolTime;

    [SerializeField]
    private UILabel Infomation;

    [SerializeField]
    private StringData webDetailURLFormat;

    /// <summary>
    /// Node currently shown; while it is null, UpdateSelectSkill does nothing and every label keeps
    /// what it last showed.
    /// </summary>
    protected BuildupSkillNodeBase activeSkillNode;

    /// <summary>
    /// True only while ShowWebDetail waits on the web view; Setup and UISkill.OnTreeIconClick check
    /// it to keep the selection fixed.
    /// </summary>
    public bool IsActiveNodeLocked
    {
        get;
        protected set;
    }

    // スキル選択状態でセットアップ
    public virtual void Setup(BuildupSkillNodeBase skillNode)
    {
        // While locked, the whole call is dropped: neither the stored node nor the event trigger
        // changes.
        if (IsActiveNodeLocked)
        {
            return;
        }
        activeSkillNode = skillNode;
        UpdateSelectSkill();

        // イベントトリガーへ登録
        if (skillNode != null)
        {
            (new EventTrigger(new EventSelectSkillParam(skillNode.masterSkillCode))).Event_Skill_SelectSkill();
        }
    }

    // スキル情報更新
    public void OnUpdateSkill()
    {
        UpdateSelectSkill();
    }

    // 選択中スキルの表示更新
    protected virtual void UpdateSelectSkill()
    {
        if (this.activeSkillNode != null)
        {
            LevelSkillData levelSkillData = this.activeSkillNode.NowLevelData();

            // パラメータ更新＆表示
            this.SkillName.text = this.activeSkillNode.SkillName;
            this.SkillIcon.SetSkillIconID(this.activeSkillNode.NowLevelData().skillData.icon_id);
            // The format "0.##" prints at most two decimals and drops trailing zeros, e.g. 12.5
            // prints as "12.5" and 3.0 as "3".
            this.PhysicalPower.text = this.activeSkillNode.PhysicalPower.ToString("0.##");
            this.MagicalPower.text = this.activeSkillNode.MagicPower.ToString("0.##");

            // Only the first ConditionIconNameList.Count slots get a condition; surplus UI slots
            // are hidden. A slot that receives a condition is shown again by SetCondition.
            int limit = levelSkillData.ConditionIconNameList.Count;
            for (int i = 0; i < this.ConditionIconUIList.Count; ++i)
            {
                if (i < limit)
                {
                    string iconName = levelSkillData.ConditionIconNameList[i];
                    this.ConditionIconUIList[i].SetCondition(iconName);
                }
                else
                {
                    this.ConditionIconUIList[i].gameObject.SetActive(false);
                }
            }

            this.Attribute.Setup(levelSkillData.Attribute);
            this.CoolTime.text = levelSkillData.skillData.coolTime.ToString("0.##");
            this.Infomation.text = levelSkillData.skillData.description;
        }
    }

    // ウィンドウが開かれたときに呼び出されるイベント
    public void OnOpen()
    {
        // Every condition icon starts hidden when the window opens; UpdateSelectSkill shows the
        // slots it fills and hides the surplus.
        for (int i = 0; i < this.ConditionIconUIList.Count; ++i)
        {
            this.ConditionIconUIList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// スキル詳細ページへ画面遷移処理
    /// </summary>
    private void OnClickWebDetail()
    {
        this.StartCoroutine(this.ShowWebDetail());
    }

    private IEnumerator ShowWebDetail()
    {
        this.IsActiveNodeLocked = true;

        // The format string from the string table receives the subclass's skill ID as argument
        // {0}.
        string url = string.Format(StringTableHelper.GetStringData(this.webDetailURLFormat), this.DetailPageSkillID());
        Logger.Debug("skill detail url : " + url);
        WebViewWindow.OpenWindow(url);

        // Polls once per frame until the web view window is no longer active, and only then
        // releases the lock.
        while (WindowManager.IsActiveWindow(Window.WindowIndex.WebViewWindow))
        {
            yield return null;
        }

        this.IsActiveNodeLocked = false;
    }

    // スキル詳細ページのスキルIDを取得
    protected abstract uint DetailPageSkillID();
}
