/*
 * Shows one passive skill slot, used both by the full skill list and by the equip slots.
 * SetPassiveSkill stores the skill, level and learnt flag and hides every label. With a level it
 * shows "name + level" and the description with a white type icon; without a level it shows only
 * the name-only label with a gray icon. A null skill leaves the slot empty. A click raises
 * OnClickItem with this slot for the owning window to handle.
 */
using System;
using UnityEngine;
using Griffon.Models;
using GriffonData;

/// <summary>
/// パッシブスキル一覧の各スロットのGameObjectにアタッチされるMonoBehaviourです.
/// </summary>
public class PassiveSkillItem : GriffonBehaviour
{
    /// <summary>
    /// 各スロットをクリックした時に、通知が行われるイベントです.
    /// </summary>
    public event Action<PassiveSkillItem> OnClickItem = obj => { };

    /// <summary>
    /// 選択時にアイコンの周りに表示される選択☆UI.
    /// </summary>
    [SerializeField]
    private UISprite selectedIcon;

    /// <summary>
    /// パッシブスキルの種類毎にLabelの前に表示されるIcon.
    /// </summary>
    [SerializeField]
    private UISprite typeIcon;

    /// <summary>
    /// パッシブスキルボタン.
    /// </summary>
    [SerializeField]
    private GameButton button;

    /// <summary>
    /// パッシブスキルの名称.
    /// </summary>
    [SerializeField]
    private UILabel nameLabel;

    /// <summary>
    /// パッシブスキルの説明文.
    /// </summary>
    [SerializeField]
    private UILabel paramLabel;

    /// <summary>
    /// 名称のみのLabel.
    /// nullの場合もあるので、その場合は無視します.
    /// </summary>
    [SerializeField]
    private UILabel nameOnlyLabel;

	/// <summary>
	/// 習得状態でのGameObject.アイコンや説明文等を含む
	/// </summary>
	[SerializeField]
	private GameObject collectActive;

	/// <summary>
	/// 未習得状態でのGameObject.
	/// </summary>
	[SerializeField]
	private GameObject collectInactive;


    /// <summary>
    /// 習得した事があれば、true.
    /// </summary>
    public bool IsLearnt { get; private set; }

    /// <summary>
    /// Master data of the shown skill; null for an empty slot.
    /// </summary>
    public PassiveSkillData Info { get; private set; }
    private int? Level { get; set; }

    /// <summary>
    /// Returns level-specific parameters when a level was given and default parameters otherwise,
    /// or null when there is no skill.
    /// </summary>
    public PassiveSkillParam Param {
        get {
            if ( Info == null ) {
                return null;
            }

            var param = ( Level != null ) ?
PassiveSkillTableHelper.GetPassiveSkillParam ( Info, Level.Value ) :
PassiveSkillTableHelper.GetPassiveSkillParam ( Info );

            return param;
        }
    }

    /// <summary>
    /// このスロットに表示するパッシブスキル情報を引数のデータから設定します.
    /// </summary>
    /// <param name="info">表示したいパッシブスキルのマスターデータ情報,もしくは表示しない場合はnull.</param>
    /// <param name="level">パッシブスキルのレベル.表示しない場合はnull.</param>
    /// <param name="isLearnt">パッシブスキルを所持していればtrue.ユーザー視点で知っているだけのパッシブスキルの場合はfalse.</param>
    /// <param name="isSelected">パッシブスキルを装備していればtrue.</param>
    /// <param name="isLockButton">編集ボタンを押せないようにしていればtrue.</param>
    public void SetPassiveSkill(PassiveSkillData info, int? level, bool isLearnt, bool isSelected, bool isLockButton)
    {
        Info = info;
        Level = level;
        IsLearnt = isLearnt;

        // All labels are hidden first, so a reused slot keeps no text from a previous skill.
        nameLabel.enabled = false;
        paramLabel.enabled = false;
        if ( nameOnlyLabel != null ) {
            nameOnlyLabel.enabled = false;
        }

        var param = Param;
        if ( param != null ) {
            // パッシブスキルリスト.
            if ( level != null ) {
                // String table entry used as a format, with the name and level as its two
                // arguments.
                string format = StringTableHelper.GetStringData(
                    110u,
                    1u);
                nameLabel.text = string.Format(format, param.name, param.level);
                nameLabel.enabled = true;

                paramLabel.text = param.description;
                paramLabel.enabled = true;

                SetTypeIcon(param.iconName, true);
            }
            // 選択設定.
            else {
                if ( nameOnlyLabel != null ) {
                    nameOnlyLabel.text = param.name;
                    nameOnlyLabel.enabled = true;
                }

                SetTypeIcon(param.iconName, false);
            }
        }

        // パッシブスキルリストでは装備中のアイテムはinfoに入っていない場合があるためここで判定.
        SetSelected((info != null) && isSelected);
        if ( button != null ) {
            button.SetButtonLock(isLockButton);
        }
	
		// The learnt-state object is shown for a skill, and the unlearnt-state object for an empty
		// slot.
		if(collectActive != null){
			collectActive.SetActive(Info == null ? false : true);}

		if(collectInactive != null){
			collectInactive.SetActive(Info == null ? true : false);}
    }

    public void SetButtonLock(bool isLock)
    {
        if ( button != null ) {
            button.SetButtonLock(isLock);
        }
    }

    public void SetSelected(bool selected)
    {
        if ( selectedIcon != null ) {
            selectedIcon.enabled = selected;
        }
    }

    private void SetTypeIcon(string spriteName, bool enable)
    {
        if ( typeIcon == null ) {
            return;
        }

        // An empty sprite name hides the icon; otherwise the icon is white when enable is true and
        // gray when it is false.
        if ( string.IsNullOrEmpty(spriteName) ) {
            typeIcon.enabled = false;
        }
        else {
            typeIcon.enabled = true;
            typeIcon.spriteName = spriteName;
            typeIcon.color = enable ? Color.white : Color.gray;
        }
    }

    private void OnClick()
    {
        // OnClickItem starts as an empty lambda, so this call works with no subscribers.
        OnClickItem(this);
    }
}
