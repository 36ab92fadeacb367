/*
 * One row of the achievement list, reused for different achievements. Setup fills the title, kind
 * icon, reward and status objects from an info. Given null, Setup leaves the visuals as they are
 * and marks the row empty through IsActiveItem. Clicking a filled row opens the detail window for
 * its achievement, unless a detail window is already open.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.NewResources;
using UnityEngine;

public class UIAchievementListItem : WindowBase
{
    public AchievementModelInfo info { get; private set; }

    public void SetIndex(int index)
    {
        this.lineupItem.m_listIndex = index;
    }

    public void Setup(AchievementModelInfo _info)
    {
        this.info = _info;
        if (this.info == null)
        {
            return;
        }
        this.title.text = this.info.Data.title;
        // Each kind maps to the sprite of the first matching TitleTypeSetting; a null kind or a
        // kind with no setting keeps the sprite already set.
        this.titleIcon.spriteName = this.GetTitleIconSpriteName(this.info.Data.titleType, this.titleIcon.spriteName);
        this.titleIcon.MakePixelPerfect();
        this.itemIcon.SetItem(this.info.StackedItemIconData);
        this.itemName.text = this.info.ItemName;
        this.itemCount.text = this.info.RewardData.itemCount.ToString();
        this.UpdateButton(this.info);
        this.UpdateAccomplishedFilter(this.info.IsCompleted());
    }

    public override void Open()
    {
        base.Open();
        // Open reads info without a null check, so the row must be filled first; IsActiveItem
        // tells whether it is.
        this.UpdateAccomplishedFilter(this.info.IsCompleted());
    }

    private string GetTitleIconSpriteName(ACHIEVEMENT_KIND? kind, string nowName)
    {
        if (kind == null)
        {
            return nowName;
        }
        UIAchievementListItem.TitleTypeSetting titleTypeSetting = this.titleIconSetting.Find((UIAchievementListItem.TitleTypeSetting obj) => obj.Kind == kind.GetValueOrDefault() && kind != null);
        if (titleTypeSetting == null)
        {
            return nowName;
        }
        return titleTypeSetting.spriteName;
    }

    public bool IsActiveItem()
    {
        return this.info != null;
    }

    private void UpdateButton(AchievementModelInfo info)
    {
        // Each status object is toggled by its own state check on the info.
        this.InProgressObject.SetActive(info.InProgress());
        this.CanCompleteObject.SetActive(info.CanComplete());
        this.IsCompletedObject.SetActive(info.IsCompleted());
    }

    private void UpdateAccomplishedFilter(bool accomplishedAndReceived)
    {
        // Shown when IsCompleted is true, both on Setup and on each Open.
        this.AccomplishedFilter.cachedGameObject.SetActive(accomplishedAndReceived);
    }

    private void OnClick()
    {
        if (this.info == null || WindowManager.IsActiveWindow(Window.WindowIndex.AchievementDetail))
        {
            return;
        }
        // The detail window is set up before it is opened, because its Open reads the stored info.
        WindowManager.PerformedToCreateAndWindow<UIAchievementDetail>(delegate(UIAchievementDetail window)
        {
            window.Setup(this.info);
            WindowBase.OpenWnd(window);
        }, Window.WindowIndex.AchievementDetail);
    }

    [SerializeField]
    private UILineUpItem lineupItem;

    [SerializeField]
    private UISprite titleIcon;

    [SerializeField]
    private UILabel title;

    [SerializeField]
    private UIStackItemIconRoot itemIcon;

    [SerializeField]
    private UILabel itemCount;

    [SerializeField]
    private UILabel itemName;

    [SerializeField]
    private UISprite AccomplishedFilter;

    [SerializeField]
    private GameObject InProgressObject;

    [SerializeField]
    private GameObject CanCompleteObject;

    [SerializeField]
    private GameObject IsCompletedObject;

    [SerializeField]
    private List<UIAchievementListItem.TitleTypeSetting> titleIconSetting = new List<UIAchievementListItem.TitleTypeSetting>();

    [Serializable]
    private class TitleTypeSetting
    {
        public ACHIEVEMENT_KIND Kind = ACHIEVEMENT_KIND.NORMAL;

        public string spriteName;
    }
}
