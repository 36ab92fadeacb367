/*
 * Shared base for the received and sent mail list windows. It keeps a pool of row widgets, capped
 * at pageItemMax, and grows that pool through ResourceUIGenerator. It then maps the current page
 * onto the pool once a subclass passes in the size of its sorted list. Subclasses override
 * UpdateMailBox to rebuild their list and Reset to detach their model handlers. Page changes, sort
 * choices and filter choices all end in UpdateMailBox, which in the subclasses calls
 * UpdateMailList and then UpdateListItem.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIMailListBase : WindowBase
{
    [SerializeField]
    protected UILineUp lineUp;
    /// <summary>
    /// Pool of row widgets. The code here only adds to it, so it never shrinks. Rows beyond the
    /// visible page are closed, not destroyed.
    /// </summary>
    protected List<UIMailBoxListItem> itemList = new List<UIMailBoxListItem>();
    [SerializeField]
    protected UIDraggablePanel dragPanel;
    [SerializeField]
    protected ChangePageBtn pageBtn;
    [SerializeField]
    protected UILabel filterLabel;
    [SerializeField]
    protected UILabel sortLabel;
    [SerializeField]
    protected int pageItemMax = 20;
    /// <summary>
    /// The order must match sortList. Open fills sortList in enum order, and both UpdateSortTitle
    /// and the sort menu index it by the enum's integer value.
    /// </summary>
    protected enum MailSort
    {
        New,
        Old,
    }
    /// <summary>
    /// Zero-based page index. OnPageChange sets it, ResetPage clears it and UpdateListItem reads
    /// it.
    /// </summary>
    private int page;
    protected MailSort sort;
    private List<string> sortList;
    
    public bool RequestListTop { get; set; }
    public System.Action<UIMailBox.FilterMenuParam> CallOpenFilterMenu { get; set; }

    void Awake()
    {
        if (pageBtn != null)
        {
            pageBtn.OnPageChange += OnPageChange;
        }
    }

    void OnDestroy()
    {
        if (pageBtn != null)
        {
            pageBtn.OnPageChange -= OnPageChange;
        }
        // Calling Reset here lets subclasses detach model event handlers if the object is
        // destroyed while still subscribed.
        Reset();
    }

    protected virtual void Reset()
    {
    }
    

    protected virtual void UpdateMailBox()
    {
    }

    public override void ReOpen()
    {
        foreach(var v in itemList)
        {
            WindowBase.CloseWnd(v);
        }
    }

	public override void Open()
	{
        // The sort labels are built once and reused on later opens.
        if (sortList == null)
        {
            sortList = new List<string>();
            foreach (MailSort val in System.Enum.GetValues(typeof(MailSort)))
            {
                sortList.Add(StringTableHelper.GetStringData(67u, 20000u + (uint)val));
            }
        }

        base.Open();

        // Pooled rows are hidden until fresh data arrives, so a reopened window does not show the
        // previous list.
        foreach (var v in itemList)
        {
            v.gameObject.SetActive(false);
        }

        UpdateSortTitle();
	}
    
	public override void Close()
	{
        CallOpenFilterMenu = null;
        Reset();
		base.Close();
	}

    /// <summary>
    /// Grows the pool to cover count rows, but never past pageItemMax, then calls OnComplete. That
    /// happens either from the generator's completion callback or at once when no rows are needed.
    /// Example: with a pool of 0, count 25 and pageItemMax 20, 20 rows are requested. With a pool
    /// of 20 and count 5, clamp(-15, 0, 0) gives 0, so OnComplete runs straight away.
    /// </summary>
    protected void UpdateMailList(int count, System.Action OnComplete)
    {
        int nowActive = itemList.Count;
        int layout_need = count - nowActive;
        layout_need = Mathf.Clamp(layout_need, 0, pageItemMax - nowActive);

        if (0 < layout_need)
        {
            int index = itemList.Count + 1;
            ResourceUIGenerator.Add(this.gameObject).Setup((arg1, arg2) =>
                {
                    UIMailBoxListItem item = arg1.GetComponent<UIMailBoxListItem>();
                    item.Setup(dragPanel, index + arg2);
                    itemList.Add(item);
                    // New rows start inactive; UpdateListItem decides which ones to show.
                    arg1.SetActive(false);
                },
                (obj) =>
                {
                    OnComplete();
                },
                Game.NewResources.ResourceID.MailBoxListItem, layout_need, lineUp.gameObject);
        }
        else
        {
            OnComplete();
        }
    }

    /// <summary>
    /// PageInfo works out the display range for the current page. Pool rows are opened in order,
    /// and set_action gets the absolute index i into the caller's list, not the row's position, so
    /// callers index their full sorted list with it. Rows past the range, or past the pool size,
    /// are closed.
    /// </summary>
    protected void UpdateListItem(int item_size, System.Action<UIMailBoxListItem, int> set_action)
    {
        PageInfo info = new PageInfo();
        info.Update(item_size, page, pageItemMax);
        info.UpdatePageBtn(pageBtn);

        int currentItem = 0;
        int itemListCount = itemList.Count;
        for (int i = info.DispStart; i < info.DispEnd; i++)
        {
            if (itemListCount > currentItem)
            {
                UIMailBoxListItem item = itemList[currentItem++];
                WindowBase.OpenWnd(item);
                set_action(item, i);
            }
        }

        for (; currentItem < itemListCount; currentItem++)
        {
            WindowBase.CloseWnd(itemList[currentItem]);
        }
        lineUp.Reposition();

        // OnPageChange sets this flag so that a new page starts scrolled to the top. It is cleared
        // after one use.
        if (RequestListTop)
        {
            UIUtility.ResetPanelPosition(dragPanel.panel);
            RequestListTop = false;
        }
    }

    private void UpdateSortTitle()
    {
        sortLabel.text = sortList[(int)sort];
    }

    private void UpdateSortType(MailSort type)
    {
        sort = type;
        UpdateSortTitle();
        UpdateMailBox();
    }

    public void ResetPage()
    {
        page = 0;
        if (!gameObject.activeSelf)
        {
            return;
        }
        // The page is reset even when the window is inactive, but the scroll position only when
        // the window is active.
        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    public void OnPageChange(uint page_index)
    {
        page = (int)page_index;
        RequestListTop = true;
        UpdateMailBox();
    }

    public void OnSortMenu(GameObject gameobject)
    {
        if (CallOpenFilterMenu == null)
        {
            return;
        }

        var function_want = new UIMailBox.FilterMenuParam();
        function_want.filterItemList = sortList;
        // The chosen button's Index is cast straight to MailSort, which relies on the buttons
        // sharing sortList's order.
        function_want.OnSelectItem = (button) =>
            {
                UpdateSortType((MailSort)button.Index);
            };

        CallOpenFilterMenu(function_want);
    }
}
