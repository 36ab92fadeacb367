/*
 * Shows the prize lineup of one lottery as a paged list inside a window, reusing a pool of
 * list-item objects. Open resets the page and hides the pooled items. It then fills the list
 * either at once, or in Opened when the base window has an m_animTarget. UpdateLineup first tops
 * up the pool by loading new item prefabs, capped at one page, and _UpdateLineup then binds the
 * current page's entries to the pooled items. Page-button presses go through OnPageChange, which
 * only rebinds the pool and never grows it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ガチャ景品一覧.
/// </summary>
public class UIGachaLineup : WindowBase
{
	/// <summary>
	/// リストアイテムタイプ.
	/// </summary>
	private enum ListItemType
	{
		Normal,
		Wide,
	}

	/// <summary>
	/// リストアイテムのリスト.
	/// </summary>
	[SerializeField] 
	private List<UIGachaLineupListItem>	itemList;

	/// <summary>
	/// 景品セットアップ対象.
	/// </summary>
	[SerializeField] 
	private UILineUp lineUp;

	/// <summary>
	/// ドラッグパネル.
	/// </summary>
	[SerializeField]
	private UIDraggablePanel dragPanel;

	/// <summary>
	/// タイトルテキスト.
	/// </summary>
	[SerializeField] 
	private UILabel titleLabel;

	/// <summary>
	/// 表示最大数.
	/// </summary>
	[SerializeField]
	private int itemLimitCount;

	/// <summary>
	/// ページ切替ボタン.
	/// </summary>
	[SerializeField]
	private ChangePageBtn pageBtn;

    /// <summary>
    /// 1ページあたりのアイテム表示数.
    /// </summary>
    [SerializeField]
    private int pageItemMax = 20;

	/// <summary>
	/// リストアイテムタイプ.
	/// </summary>
	[SerializeField]
	private ListItemType listItemType;

	/// <summary>
	/// 提示確率ボタン.
	/// </summary>
	[SerializeField]
	private GameButton rateButton;

	/// <summary>
	/// ID.
	/// </summary>
	public int LotteryID { get; set; }

	/// <summary>
	/// ページインデックス
	/// </summary>
	private int page	= 0;

	/// <summary>
	/// 提示確率ボタンを有効にするかどうか.
	/// </summary>
	public bool EnableRateButton { get; set; }

	// =================================================================
	/// <summary>
	/// 開く.
	/// </summary>
	public override void Open()
	{
		// Every open starts from the first page, whatever page was shown last time.
		page = 0;
		base.Open();

		// Pooled items from an earlier open are hidden here; _UpdateLineup opens again only the
		// ones the current page needs.
		foreach (var item in itemList)
		{
			item.gameObject.SetActive(false);
		}

		rateButton.gameObject.SetActive( EnableRateButton );

		ResetPosition();
		UpdateTitleName();

        // Exactly one of Open and Opened fills the lineup, chosen by whether the base window has
        // an m_animTarget.
        if (m_animTarget == null)
        {
            UpdateLineup();
        }
	}

    protected override void Opened()
    {
        base.Opened();
        if (m_animTarget != null)
        {
            UpdateLineup();
        }
    }

	/// <summary>
	/// 閉じる.
	/// </summary>
	public override void Close()
	{
        base.Close();
	}

    void Awake()
    {
        if (pageBtn != null)
        {
            // Subscribed once for the object's lifetime and removed in OnDestroy, so the handler
            // is not left on pageBtn after this window is destroyed.
            pageBtn.OnPageChange += OnPageChange;
        }
    }

    void OnDestroy()
    {
        if (pageBtn != null)
        {
            pageBtn.OnPageChange -= OnPageChange;
        }
    }

	/// <summary>
	/// タイトルを更新.
	/// </summary>
	private void UpdateTitleName()
	{
		// 表示制限がある場合
		if (itemLimitCount != 0)
		{
			// With a display limit the title is a fixed string, and the lottery name is not looked
			// up at all.
			titleLabel.text = StringTableHelper.GetStringData( 63, 44 );
			return ;
		}

		// ガチャ情報の取得.
		GriffonData.LotteryData data = LotteryTableHelper.GetLotteryData( LotteryID );
		// 見つからない場合は返します.
		if (data == null)
		{
			// An unknown LotteryID leaves the label text as it was.
			return ;
		}

		// 名前の更新.
		if ( !string.IsNullOrEmpty( data.name ) )
		{
			titleLabel.text = string.Format( StringTableHelper.GetStringData(63, 13), data.name );
		}
	}

    /// <summary>
    /// ラインナップを更新.
    /// </summary>
    public void UpdateLineup()
    {
        UpdateTitleName();
        UpdateLineup(LotteryTableHelper.GetLotteryLineup( LotteryID ));
	}

    /// <summary>
    /// リストの位置をリセット.
    /// </summary>
    public void ResetPosition()
    {
        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    /// <summary>
	/// 排出一覧を更新.
    /// </summary>
    /// <param name="lineup">排出一覧.</param>
    private void UpdateLineup(List<GriffonData.LotteryLineupData> lineup)
    {
        // データが見つからない場合.
        if (lineup == null)
        {
            // A missing lineup leaves the pooled items untouched, so nothing new is shown.
            return;
        }

        int DispCount = lineup.Count;
        // 表示数が制限されている場合.
        if (itemLimitCount != 0)
        {
            DispCount = Mathf.Min(DispCount, itemLimitCount);
        }

        int listCount = itemList.Count;

        int create_count = DispCount - listCount;
        // Only as many items are created as one page can hold. With 5 pooled, a 35-entry lineup
        // and pageItemMax 20, 30 are missing, but the clamp creates 15, which gives a pool of 20.
        create_count = Mathf.Clamp(create_count, 0, pageItemMax - listCount);

        if (0 < create_count)
        {
			// Normal is the default prefab; listItemType switches to the wide prefab.
			Game.NewResources.ResourceID resourceId = Game.NewResources.ResourceID.GachaLineupListItem;
			switch (listItemType)
			{
				case ListItemType.Normal:
					resourceId = Game.NewResources.ResourceID.GachaLineupListItem;
					break;
				case ListItemType.Wide:
					resourceId = Game.NewResources.ResourceID.GachaLineupListItemWide;
					break;
			}

			// Captured before creation starts, so new items are numbered after the existing pool.
			// With 5 pooled the base is 6, plus the start_index that Setup supplies.
			int index = itemList.Count + 1;
			ResourceUIGenerator.Add(gameObject).Setup(
			(result, start_index) =>
			{
                var item = result.GetComponent<UIGachaLineupListItem>();
                UIUtility.SetLayer(result, gameObject.layer);
                item.Setup(dragPanel, index + start_index);
                itemList.Add(item);
                // New items join the pool hidden; showing them is left to _UpdateLineup.
                result.SetActive(false);
			},
			(error) =>
			{
				// Binding the page is handed to this second callback passed to Setup, instead of
				// being run directly as in the else branch.
				_UpdateLineup(lineup);
			},
			resourceId,
			create_count,
			lineUp.gameObject);
			
        }
        else
        {
            _UpdateLineup(lineup);
        }
    }

    /// <summary>
    /// Binds the current page's entries to the pool in order and closes the rest. The display limit
    /// is applied again here because OnPageChange calls this method directly. If the pool is
    /// shorter than the page, the extra entries are skipped rather than shown.
    /// </summary>
    private void _UpdateLineup(List<GriffonData.LotteryLineupData> lineup)
    {
		int dispCount = lineup.Count;
		if (itemLimitCount != 0)
		{
			dispCount = Mathf.Min(dispCount, itemLimitCount);
		}
		Griffon.PageInfo pageInfo = new Griffon.PageInfo();
		// PageInfo turns the entry count, page and page size into the DispStart to DispEnd range,
		// and UpdatePageBtn syncs pageBtn with the same paging.
		pageInfo.Update(dispCount, page, pageItemMax);
        pageInfo.UpdatePageBtn(pageBtn);

        int index = 0;
        int listCount = itemList.Count;

		for (int cntDispStart = pageInfo.DispStart; cntDispStart < pageInfo.DispEnd; cntDispStart++)
        {
            if (listCount <= index)
            {
                continue;
            }

            UIGachaLineupListItem item = itemList[index++];
            WindowBase.OpenWnd(item);
            item.SetItem(lineup[cntDispStart]);
        }

        // index now counts the items in use, so every pooled item past it is closed; a short last
        // page closes the surplus.
        for ( ; index < listCount; index++)
        {
            WindowBase.CloseWnd(itemList[index]);
        }

        // The layout is redone after items were opened and closed, then the panel position is
        // reset.
        lineUp.Reposition();
        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    /// <summary>
    /// ページ切り替え時のコールバック.
    /// </summary>
    /// <param name="page_index">設定するページ.</param>
    public void OnPageChange(uint page_index)
    {
        page = (int)page_index;
		// The lineup is fetched and rebound without growing the pool, which UpdateLineup has
		// already sized to at most one page.
		_UpdateLineup(LotteryTableHelper.GetLotteryLineup(LotteryID));
    }

    // 閉じる.
    private void OnBtnClose()
    {
        Close();
    }

	/// <summary>
	/// 提示確率情報ボタン押下時のハンドラ
	/// </summary>
	private void OnBtnRateInfo()
	{
		WindowManager.PerformedToCreateAndWindow<UIGachaRateInfo>(
			(wnd) =>
			{
				wnd.TargetLotteryCode = this.LotteryID;
				WindowBase.OpenWnd(wnd);
			},
			Window.WindowIndex.GachaRateInfo );
	}
}
