/*
 * Shows the achievement list one page at a time, filtered by achievement kind. A fixed pool of
 * MaxListCount rows is built once and refilled from viewDataList, which holds the model's
 * achievements that pass the current filter. Page changes, filter choices and model updates while
 * the window is open all rebuild the view through UpdateViewItemData and UpdatePage. The filter is
 * picked in a select-list window created on first use, with one extra button for no filter.
 * Closing may refresh user info before going to the home screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.NewResources;
using Griffon.Models;
using UnityEngine;

public class UIAchievementListWindow : WindowBase
{
    private void Start()
    {
        // Handlers are added here and removed in OnDestroy with equal delegates, so a destroyed
        // window stops receiving model changes.
        this.page.OnPageChange += new Action<uint>(this.OnPageChange);
        AchievementModel.Get().OnChange += new Action<AchievementModel>(this.OnListUpdate);
    }

    private void OnDestroy()
    {
        AchievementModel.Get().OnChange -= new Action<AchievementModel>(this.OnListUpdate);
        this.page.OnPageChange -= new Action<uint>(this.OnPageChange);
    }

    /// <summary>
    /// The order matters: the filter text and filtered data come first, the rows are built once,
    /// and then they are filled for the current page. The rows are then hidden and the page is set
    /// to 0. The filled data stays, so OpeningItemReposition still opens the filled rows.
    /// </summary>
    public void Setup()
    {
        this.UpdateFilterText();
        this.UpdateViewItemData();
        this.MakeListItemObjects();
        this.UpdatePage();
        this.HideAllItems();
        this.page.Page = 0u;
    }

    private void OnListUpdate(AchievementModel model)
    {
        // Model changes are ignored while the window is closed; the list is refilled only when the
        // window is open.
        if (this.IsOpen())
        {
            this.UpdateViewItemData();
            this.UpdatePage();
        }
    }

    protected override void Opened()
    {
        base.Opened();
        base.StartCoroutine(this.OpeningItemReposition());
        EventTriggerExtensions.Event_Achievement_Enter(new EventTrigger());
    }

    public override void Close()
    {
        EventTriggerExtensions.Event_Achievement_Exit(new EventTrigger());
        base.Close();
    }

    private IEnumerator OpeningItemReposition()
    {
        yield return null;
        UIUtility.ResetPanelPosition(this.draggablePanel.panel);
        for (int i = 0; i < this.listItemObjects.Count; i++)
        {
            // Only rows that hold an achievement are opened; empty rows stay as UpdatePage left
            // them.
            if (this.listItemObjects[i].IsActiveItem())
            {
                this.listItemObjects[i].Open();
            }
        }
        this.ListParent.Reposition();
        yield break;
    }

    private void UpdateViewItemData()
    {
        this.viewDataList.Clear();
        ACHIEVEMENT_KIND? activeFilter = this.GetActiveFilter();
        List<AchievementModelInfo> achievementList = AchievementModel.Get().AchievementList;
        for (int i = 0; i < achievementList.Count; i++)
        {
            if (activeFilter != null)
            {
                ACHIEVEMENT_KIND? activeFilter2 = activeFilter;
                ACHIEVEMENT_KIND? kind = achievementList[i].Data.titleType;
                // An item passes only when its titleType has a value equal to the filter kind, so
                // items with no titleType appear only when there is no filter.
                if (!(activeFilter2.GetValueOrDefault() == kind.GetValueOrDefault() && activeFilter2 != null == (kind != null)))
                {
                    continue;
                }
            }
            this.viewDataList.Add(achievementList[i]);
        }
        // Integer division: 45 items at 20 per page give 45 / 20 = 2.
        this.page.MaxPage = (uint)(this.viewDataList.Count / this.MaxListCount);
    }

    private ACHIEVEMENT_KIND? GetActiveFilter()
    {
        // Index 0 is the no-filter choice; an index k above 0 selects FilterSetting[k - 1], so 2
        // selects the second entry.
        if (this.nowFilterIndex == 0)
        {
            return null;
        }
        return new ACHIEVEMENT_KIND?(this.FilterSetting[this.nowFilterIndex - 1].Kind);
    }

    private GriffonData.StringData GetActiveFilterName()
    {
        if (this.nowFilterIndex == 0)
        {
            return this.NonFilterText;
        }
        return this.FilterSetting[this.nowFilterIndex - 1].FilterName;
    }

    private void MakeListItemObjects()
    {
        if (this.listItemObjects != null)
        {
            return;
        }
        this.listItemObjects = new List<UIAchievementListItem>();
        for (int i = 0; i < this.MaxListCount; i++)
        {
            GameObject gameObject = UIUtility.Instantiate(this.ListParent.gameObject, this.PrefabAchievementModelInfo);
            // A null instance is skipped. Each row gets a UIDragPanelContents bound to the list's
            // draggable panel so that dragging a row scrolls the list. A row without
            // UIAchievementListItem is logged and left out, so the pool can be shorter than
            // MaxListCount while SetIndex still receives the loop index.
            if (!(gameObject == null))
            {
                UIDragPanelContents uidragPanelContents = gameObject.AddComponent<UIDragPanelContents>();
                uidragPanelContents.draggablePanel = this.draggablePanel;
                UIAchievementListItem component = gameObject.GetComponent<UIAchievementListItem>();
                if (component != null)
                {
                    component.SetIndex(i);
                    this.listItemObjects.Add(component);
                }
                else
                {
                    Logger.Error("UIAchievementListWindow : list item not found!");
                }
            }
        }
        this.ListParent.Reposition();
    }

    private void UpdatePage()
    {
        // The page offset is computed as a long so that Page times MaxListCount cannot overflow
        // int. With 45 items, 20 per page and Page 2, startIndex is 40 and remaining is 5: rows 0
        // to 4 show items 40 to 44, and rows 5 to 19 are hidden and cleared with Setup(null). A
        // page past the end makes remaining negative, which hides every row.
        long startIndex = (long)this.page.Page * (long)this.MaxListCount;
        long remaining = (long)this.viewDataList.Count - startIndex;
        for (int i = 0; i < this.listItemObjects.Count; i++)
        {
            bool flag = (long)i < remaining;
            this.listItemObjects[i].gameObject.SetActive(flag);
            if (flag)
            {
                this.listItemObjects[i].Setup(this.viewDataList[i + (int)startIndex]);
            }
            else
            {
                this.listItemObjects[i].Setup(null);
            }
        }
        this.ListParent.Reposition();
        UIUtility.ResetPanelPosition(this.draggablePanel.panel);
    }

    private void HideAllItems()
    {
        for (int i = 0; i < this.listItemObjects.Count; i++)
        {
            this.listItemObjects[i].gameObject.SetActive(false);
        }
    }

    private void OpenFilterSelectWindow()
    {
        if (this.filterMenuWnd == null)
        {
            // The select list is created on first use. The first callback hooks its open, select
            // and update events, places it at z -5 and sets its button resource; the second
            // callback opens it. Later calls reopen the same window until DeleteList drops it.
            WindowGenerator.WindowResourceAction<UICommonSelectList>(delegate(UICommonSelectList component)
            {
                this.filterMenuWnd = component;
                this.filterMenuWnd.ActionOnOpened += new Action<WindowBase>(this.OnCountListOpened);
                this.filterMenuWnd.OnSelectListItem += new Action<UIListItemBase>(this.OnCountListSelectItem);
                this.filterMenuWnd.OnUpdateListItem += new Action<UIListItemBase, int>(this.OnCountListUpdateItem);
                this.filterMenuWnd.SetPositionZ(-5f);
                this.filterMenuWnd.ItemResourceID = ResourceID.CommonFrontSelectListButton;
            }, delegate(UICommonSelectList component)
            {
                WindowBase.OpenWnd(component);
            }, this.filterMenuWnd, ResourceID.CommonFrontSelectList, base.gameObject);
        }
        else
        {
            WindowBase.OpenWnd(this.filterMenuWnd);
        }
    }

    private void OnCountListOpened(WindowBase window)
    {
        UICommonSelectList uicommonSelectList = window as UICommonSelectList;
        if (uicommonSelectList == null)
        {
            return;
        }
        // One button per filter plus one for no filter, so two FilterSetting entries ask for 3
        // buttons.
        uicommonSelectList.UpdateList(this.FilterSetting.Count + 1);
    }

    private void OnCountListSelectItem(UIListItemBase item)
    {
        UICommonSelectListButton uicommonSelectListButton = item as UICommonSelectListButton;
        if (uicommonSelectListButton == null)
        {
            return;
        }
        // The page is reset before the filter changes, so the refill in UpdateFilterType starts at
        // the first page.
        this.page.Page = 0u;
        this.UpdateFilterType(uicommonSelectListButton.Index);
        this.filterMenuWnd.Close();
    }

    private void OnCountListUpdateItem(UIListItemBase item, int index)
    {
        // Button 0 is the no-filter choice and carries -1, the value of NonFilterCode; button i
        // carries i, which matches nowFilterIndex. Buttons beyond the filter count are closed.
        if (index == 0)
        {
            UICommonSelectListButton uicommonSelectListButton = item as UICommonSelectListButton;
            if (uicommonSelectListButton != null)
            {
                uicommonSelectListButton.ButtonText = StringTableHelper.GetStringData(this.NonFilterText);
                uicommonSelectListButton.Index = -1;
            }
            WindowBase.OpenWnd(item);
        }
        else if (index - 1 < this.FilterSetting.Count)
        {
            UICommonSelectListButton uicommonSelectListButton2 = item as UICommonSelectListButton;
            if (uicommonSelectListButton2 != null)
            {
                uicommonSelectListButton2.ButtonText = StringTableHelper.GetStringData(this.FilterSetting[index - 1].FilterName);
                uicommonSelectListButton2.Index = index;
            }
            WindowBase.OpenWnd(item);
        }
        else
        {
            WindowBase.CloseWnd(item);
        }
    }

    public void DeleteList()
    {
        if (this.filterMenuWnd != null)
        {
            // The reference is cleared so that the next OpenFilterSelectWindow builds a new select
            // list.
            this.filterMenuWnd.DeleteThisObject();
            this.filterMenuWnd = null;
        }
    }

    private void UpdateFilterType(int index)
    {
        // The -1 from the no-filter button maps to index 0; any other value is used directly as
        // the filter index.
        if (index == -1)
        {
            this.nowFilterIndex = 0;
        }
        else
        {
            this.nowFilterIndex = index;
        }
        this.UpdateFilterText();
        this.UpdateViewItemData();
        this.UpdatePage();
    }

    private void UpdateFilterText()
    {
        this.filterLabel.text = StringTableHelper.GetStringData(this.GetActiveFilterName());
    }

    private void OnSwitchFilter()
    {
        this.OpenFilterSelectWindow();
    }

    private void OnPageChange(uint page)
    {
        this.UpdatePage();
    }

    private void OnClose()
    {
        // When the model marks user info as needing an update, the flag is cleared and the window
        // closes and goes home only after the user info request calls back; otherwise it closes
        // and goes home at once.
        if (AchievementModel.Get().IsNeedUpdateUserInfo)
        {
            AchievementModel.Get().IsNeedUpdateUserInfo = false;
            UserInfoModel.Get().Request(delegate(UserInfoModel obj)
            {
                this.Close();
                GameMainObject.GoToHomeTop();
            });
        }
        else
        {
            this.Close();
            GameMainObject.GoToHomeTop();
        }
    }

    private const int NonFilterCode = -1;

    [SerializeField]
    private int MaxListCount = 20;

    [SerializeField]
    private GameObject PrefabAchievementModelInfo;

    [SerializeField]
    private UILineUp ListParent;

    [SerializeField]
    private UILabel filterLabel;

    [SerializeField]
    private UIDraggablePanel draggablePanel;

    [SerializeField]
    private GriffonData.StringData NonFilterText;

    [SerializeField]
    private List<UIAchievementListWindow.FilterData> FilterSetting;

    [SerializeField]
    private ChangePageBtn page;

    private int nowFilterIndex;

    private List<UIAchievementListItem> listItemObjects;

    /// <summary>
    /// Achievements that pass the current filter, in model order; UpdatePage reads a slice of up to
    /// MaxListCount items from it.
    /// </summary>
    private List<AchievementModelInfo> viewDataList = new List<AchievementModelInfo>();

    private UICommonSelectList filterMenuWnd;

    [Serializable]
    private class FilterData
    {
        public ACHIEVEMENT_KIND Kind = ACHIEVEMENT_KIND.NORMAL;

        public GriffonData.StringData FilterName;
    }
}
