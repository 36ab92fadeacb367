/*
 * Shows the paged, filterable list of feed entries. Opening resets to page 0 and loads the filter
 * names for the current filter type; once open, the window subscribes to the feed model's update
 * event and requests feeds for that filter. Each update grows a pool of UIFeedItem rows up to
 * pageItemMax. When the feed needs it, the guild member list is loaded first. The rows are then
 * filled from the newest-first list for the current page, and the rest are closed. Choosing a
 * filter from the select list, which is created on first use, sends a new request. Changing page
 * redraws from the cached model data.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Griffon;
using Griffon.Models;
using Game.NewResources;

/// <summary>
/// フィード画面
/// </summary>
public class UIFeedDisplay : WindowBase
{
    /// <summary>
    /// Width and the two text limits below are given to each row once, when the row is created in
    /// OnFeedUpdate.
    /// </summary>
    [SerializeField]
    private int itemWidth = 600;
    [SerializeField]
    private int itemTextCharLimit = 25;
    [SerializeField]
    private int itemIconUseTextCharLimit = 20;
    /// <summary>
    /// Z position applied to the filter select list when it is created.
    /// </summary>
    [SerializeField]
    private int filterListPositionZ = -280;

	[SerializeField]
	private UILineUp contentsRoot;
	[SerializeField]
	private UIDraggablePanel dragPanel;
	[SerializeField]
	private UILabel filterLabel;
	[SerializeField]
	private ChangePageBtn pageBtn;

	private UICommonSelectList	filterMenuWnd;			//選択肢リスト

    public FeedFilterType filterType{ get; set; }

	/// <summary>
	/// Pool of rows that is only ever grown; rows the current page does not use are closed, not
	/// destroyed.
	/// </summary>
	private List<UIFeedItem>	itemList = new List<UIFeedItem>();
	private SortedList<FeedFilterType, string>	filterItemList;
    /// <summary>
    /// Page index; reset to 0 on open, on filter change, and set by the page buttons.
    /// </summary>
    private int page = 0;
	[SerializeField]
	private int pageItemMax = 20;

    /// <summary>
    /// ウィンドウを開く
    /// </summary>
    public override void Open()
	{
		page = 0;

		// 項目追加
		filterItemList = FeedModel.GetFeedFilterList( this.filterType );

		base.Open();

        foreach (UIFeedItem item in itemList)
        {
            item.gameObject.SetActive(false);
        }
        UIUtility.ResetPanelPosition(dragPanel.panel);

        if (filterMenuWnd != null)
			filterMenuWnd.gameObject.SetActive( false );

        UpdateFilterType(this.filterType);
    }
	
	protected override void Opened()
	{
		base.Opened();

        // Removing the handler first means it is attached only once, even if Opened runs again
        // without a Close in between.
        Reset();
		FeedModel model = FeedModel.Get();
        model.OnFeedUpdate += this.OnFeedUpdate;

        RequstFeedList();
	}

    public override void Close()
	{
		base.Close();

        Reset();
	}


	private void Reset()
	{
		FeedModel model = FeedModel.Get();
		model.OnFeedUpdate -= this.OnFeedUpdate;
	}

	//======================================================================
	//functions
	//======================================================================
	void Awake()
	{
		if(pageBtn != null)
		{
			pageBtn.OnPageChange += OnPageChange;
		}
	}
	void OnDestroy()
	{
		if(pageBtn != null)
		{
			pageBtn.OnPageChange -= OnPageChange;
		}
		Reset();
	}

	/// <summary>
	/// フィード更新時
	/// </summary>
	/// <param name="model"></param>
	void OnFeedUpdate(FeedInfoListModel model)
	{
        if(model.FeedList == null)
        {
            return;
        }
		int renewCount = model.FeedList.Count;
		int addCount = itemList.Count;
		// Number of rows still to create. With 12 feeds, 5 pooled rows and pageItemMax 20: 12-5=7,
		// clamped to 0..15, gives 7. With 30 feeds and 18 rows, 12 is clamped to 2, so the pool
		// never grows past pageItemMax.
		int countmodel = renewCount - itemList.Count;
		countmodel = Mathf.Clamp(countmodel, 0, pageItemMax - addCount);
		
		if (0 < countmodel)
		{
			{
				// New rows are numbered from pool size + 1 plus the generator's num, so their
				// indexes continue after the existing rows.
				int index = itemList.Count + 1;
                
				ResourceUIGenerator.Add(this.gameObject).Setup(
					(item, num) =>
					{
						UIFeedItem component = item.GetComponent<UIFeedItem>();
						UIUtility.SetLayer(item, this.gameObject.layer);
						component.Setup(this.dragPanel, index + num);
                        component.SetWidth(itemWidth);
                        component.TextLimitCount = itemTextCharLimit;
                        component.IconUseTextLimitCount = itemIconUseTextCharLimit;
                        itemList.Add(component);
						// New rows start hidden; SetFeedList opens the ones the page needs.
						item.SetActive(false);
					}
					,
					(resultPath) =>
					{
						// The list is filled in the generator's second callback, after the first
						// callback has added the new rows to itemList.
						SetFeed(model);
					}
					, ResourceID.FeedItem
					, countmodel
					, this.contentsRoot.gameObject
				);
			}
		}
		else
		{
			SetFeed(model);
		}
	}

	/// <summary>
	/// リスト更新
	/// </summary>
	/// <param name="model"></param>
	void SetFeed(FeedInfoListModel model)
	{
		if(model == null)
		{
			return;
		}

		// Member-type rows read member info, so the guild member list is requested first when the
		// model asks for it.
		if(model.NeedGuildMember && UserInfoModel.Get().IsJoinedGuild())
		{
			GuildMemberModel memberModel = UserInfoModel.GetGuildMemberInfo();
			memberModel.Request(()=>{
				SetFeedList(model);
			});
		}
		else
		{
			SetFeedList(model);
		}
	}

	/// <summary>
	/// リスト更新
	/// </summary>
	/// <param name="model"></param>
	void SetFeedList(FeedInfoListModel model)
	{
        int activeCount = 0;
        // Newest first; the page range PageInfo computes indexes into this ordering.
        var list = model.FeedList.OrderByDescending(s => s.FeedTime);
        PageInfo page = new PageInfo();
        page.Update(list.Count(), this.page, pageItemMax);
        page.UpdatePageBtn(pageBtn);
        
        int addCount = itemList.Count;

        for (int i = page.DispStart; i < page.DispEnd; i++)
        {
            // If the page has more entries than pooled rows, the extra entries are skipped; no
            // rows are created here.
            if (addCount <= activeCount)
            {
                continue;
            }
            UIFeedItem component = itemList[activeCount++];
            WindowBase.OpenWnd(component);
            component.SetFeed(list.ElementAt(i));
        }

        // Closes every pooled row this page did not use.
        for( ; activeCount<addCount ; activeCount++ )
        {
            WindowBase.CloseWnd(itemList[activeCount]);
        }

        this.contentsRoot.Reposition();
        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

	/// <summary>
	/// 表示フィードの更新
	/// </summary>
	/// <param name="type"></param>
	void UpdateFilterType(FeedFilterType type)
	{
		// A type not in the list falls back to the first key, which requires the filter list to be
		// non-empty.
		if(!filterItemList.ContainsKey(type))
		{
			type = filterItemList.Keys[0];
		}
		this.filterType = type;
		filterLabel.text = filterItemList[type];
	}

	/// <summary>
	/// フィードの情報取得
	/// </summary>
	void RequstFeedList()
	{
		FeedModel feedModel = FeedModel.Get();
		feedModel.RequestFeed(this.filterType);
    }

    //======================================================================
    //callback
    //======================================================================

    /// <summary>
    /// フィルタメニュー押下
    /// </summary>
    private void OnFilterMenu(GameObject gameobject)
	{
		if( this.filterMenuWnd == null )
		{
			// The select list is created once and kept. Its handlers are attached only in this
			// creation callback, so later presses do not add them again.
			WindowGenerator.WindowResourceAction<UICommonSelectList>((component)=>
				{
					this.filterMenuWnd = component;
					this.filterMenuWnd.ActionOnOpened += this.OnCountListOpened;
					this.filterMenuWnd.OnSelectListItem += this.OnCountListSelectItem;
                    this.filterMenuWnd.OnUpdateListItem += this.OnCountListUpdateItem;
                    this.filterMenuWnd.SetPositionZ(filterListPositionZ);
					this.filterMenuWnd.ItemResourceID = ResourceID.CommonFrontSelectListButton;
				},
				(component)=>
				{
					WindowBase.OpenWnd(component);
				}
				, this.filterMenuWnd
				, ResourceID.CommonFrontSelectList
				, this.gameObject
			);
		}
		else
		{
			WindowBase.OpenWnd( this.filterMenuWnd );
		}
	}

    /// <summary>
    /// 選択リスト開かれた
    /// </summary>
    /// <param name="window"></param>
    private void OnCountListOpened(WindowBase window)
	{
		UICommonSelectList component = window as UICommonSelectList;
		if( component == null )
			return;

		// One list entry per filter.
		component.UpdateList( this.filterItemList.Keys.Count );
	}

    /// <summary>
    /// 選択リストが押下された
    /// </summary>
    /// <param name="item"></param>
    private void OnCountListSelectItem(UIListItemBase item)
	{
        UICommonSelectListButton component = item as UICommonSelectListButton;
		if( component == null )
			return;

        this.page = 0;
        // The button's Index holds the filter enum value set in OnCountListUpdateItem.
        this.UpdateFilterType((FeedFilterType)component.Index);
        this.RequstFeedList();

        WindowBase.CloseWnd(this.filterMenuWnd);
    }

    /// <summary>
    /// 選択リストの更新
    /// </summary>
    /// <param name="item"></param>
    /// <param name="index"></param>
    private void OnCountListUpdateItem(UIListItemBase item, int index)
    {
        // Entries past the filter count are closed, so extra buttons never show.
        if (index < this.filterItemList.Keys.Count)
        {
            UICommonSelectListButton button = item as UICommonSelectListButton;
            if( button != null )
            {
                button.ButtonText = this.filterItemList.Values[index];
                button.Index = (int)this.filterItemList.Keys[index];
            }
            WindowBase.OpenWnd(item);
        }
        else
        {
            WindowBase.CloseWnd(item);
        }
    }

    /// <summary>
    /// リストオブジェクトを削除
    /// </summary>
	public void DeleteList()
	{
		// Destroys the select list; the next filter press creates it again.
		if (this.filterMenuWnd != null) {
			this.filterMenuWnd.DeleteThisObject ();
			this.filterMenuWnd = null;
		}
	}

    /// <summary>
    /// ページが選択されたとき
    /// </summary>
    /// <param name="page_index"></param>
    public void OnPageChange( uint page_index )
    {
        this.page = (int)page_index;
        // Redraws from the model's stored feed for the current filter without sending a new
        // request.
        SetFeed(FeedModel.Get().GetDicFeedModel(this.filterType));
    }

    private void OnClose(GameObject gameobject)
    {
        Close();
    }


}
