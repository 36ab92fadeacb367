/*
 * Paged window that lists stack items from the model, filtered by type and optionally to owned
 * items only. Row objects are created through ResourceUIGenerator, at most one page's worth, and
 * reused across pages. _UpdateLineup binds the current page's entries to rows in order and closes
 * the rest. The list is rebuilt on open (right away when there is no open animation, otherwise in
 * Opened), on a page change and when the possession checkbox changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using GriffonData;

using Griffon.Models;

using Solleren.Griffon.Network;

public class UIStackItemList : WindowBase
{
	#region UI

	/// <summary>
	/// リストのビュー
	/// </summary>
	[SerializeField]
	UILineUp lineUp;
	
	/// <summary>
	/// リスト全体を画面に収める
	/// </summary>
	[SerializeField]
    UIDraggablePanel dragPanel;

    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private ChangePageBtn pageBtn;

    /// <summary>
    /// Also caps how many row objects are ever created.
    /// </summary>
    [SerializeField]
	int pageItemMax = 20;

	[SerializeField]
	private UICheckbox onlyHaveItemCheckBox;

	/// <summary>
	/// 表示するページ番号
	/// </summary>
	int page = 0;

	List<UIStackItemListItem> itemList = new List<UIStackItemListItem>();
    #endregion

    /// <summary>
    /// 表示するアイテムの種別でフィルタをかける
    /// </summary>
    public GriffonData.STACKED_ITEM_TYPE? FilterType 
	{ 
		get;set; 
	}

	private bool DisplayOnlyHaveItem { get; set; }

    //========================================================
    #region public
	public override void Open()
	{
		page = 0;
		base.Open();
		
		foreach(var item in itemList)
		{
			item.gameObject.SetActive(false);
		}

		ResetPosition();

		// タイトル名の更新
		UpdateTitleName();

		// Notif受け取れない場合のためにここでも更新するよ
		if(m_animTarget == null)
		{
			// リストの更新
			UpdateLineup();
		}

		// The checkbox is written only when it differs from the stored flag.
		if(this.onlyHaveItemCheckBox.isChecked != this.DisplayOnlyHaveItem)
		{
			onlyHaveItemCheckBox.isChecked = this.DisplayOnlyHaveItem;
		}
    }

    protected override void Opened()
    {
        base.Opened();

        // Notif受け取れない場合のためにここでも更新するよ
		if(m_animTarget != null)
		{
	        // リストの更新
	        UpdateLineup();
		}

    }

    /// <summary>
	/// ウィンドウの終了
	/// </summary>
	public override void Close()
	{
        base.Close();
	}

	/// <summary>
	/// スクロールビューの位置リセット
	/// </summary>
	public void ResetPosition()
	{
		UIUtility.ResetPanelPosition(this.dragPanel.panel);
	}
			
	#endregion
	
	//========================================================
	#region private
    void Awake()
    {
        if(pageBtn != null)
        {
            pageBtn.OnPageChange += OnPageChange;
        }
    }

    void OnDerstroy()
    {
       if(pageBtn != null)
        {
            pageBtn.OnPageChange -= OnPageChange;
        }
    }

    /// <summary>
    /// タイトル名の更新
    /// </summary>
	void UpdateTitleName()
	{
		if(FilterType == null)
		{
			titleLabel.text = StringTableHelper.GetStringData(49,0);
		}
		else
		{
			// With a filter, the title id is the enum value plus 1000; with no filter, id 0 is
			// used.
			titleLabel.text = StringTableHelper.GetStringData(49,(uint)FilterType + 1000);
		}
	}

	/// <summary>
	/// リストの更新
	/// </summary>
	void UpdateLineup()
	{
		// タイトル名の更新
		UpdateTitleName();

		var lineup = GetLineup();
		if(lineup == null)
		{
			return ;
		}
			    
        //次項目数の更新
        int linupNum = lineup.Count();
        int itemNum = itemList.Count;
        int diff = linupNum - itemNum;
        // Creates only the missing rows, capped at one page. With 5 rows, 30 entries and 20 per
        // page: diff is 25, clamped to 15. With 20 rows, nothing is created.
        diff = Mathf.Clamp(diff, 0, pageItemMax - itemNum);

	    if(0 < diff)
        {
            // New rows are numbered on from the existing count.
            int itemIndex = itemList.Count + 1;
            ResourceUIGenerator.Add(this.gameObject).Setup((item,i) => {

	            //非活性状態で生成
				UIStackItemListItem stackItem = item.GetComponent<UIStackItemListItem>();

	            UIUtility.SetLayer(item, this.gameObject.layer);
		            
		        stackItem.Setup(dragPanel, itemIndex + i);
		        itemList.Add(stackItem);
				// Rows start inactive and are opened only when a page binds them.
				item.SetActive(false);
				
	            }, (string obj) => {
	                // Binding waits for the generator's completion callback and uses the lineup
	                // captured before generation.
	                _UpdateLineup(lineup);
	            }, Game.NewResources.ResourceID.StackItemListItem, diff, this.lineUp.gameObject);
        }
        else
        {
            _UpdateLineup(lineup);
        }
	}
	
	/// <summary>
    /// リストの更新
    /// </summary>
	void _UpdateLineup(IEnumerable<Griffon.Models.StackItemModelInfo> lineup)
	{
		// ページング
		var pageInfo = new Griffon.PageInfo();
		// Page bounds come from PageInfo, which also updates the page buttons.
		pageInfo.Update(lineup.Count(),this.page,this.pageItemMax);
		pageInfo.UpdatePageBtn(this.pageBtn);
		
		int listItemActiveIndex = 0;
		int listItemCount = this.itemList.Count;
		for(int index = pageInfo.DispStart;index < pageInfo.DispEnd;index++)
		{
			// If the page holds more entries than there are rows, the extra entries are skipped.
			if (listItemCount <= listItemActiveIndex) 
			{
				continue;
			}

			var item = this.itemList[listItemActiveIndex++];
			
			WindowBase.OpenWnd(item);
			
			item.SetItem(lineup.ElementAt(index));
		}
		
		// 使用しなかったリストアイテムは非表示に
		for(;listItemActiveIndex < listItemCount;listItemActiveIndex++)
		{
			WindowBase.CloseWnd(this.itemList[listItemActiveIndex]);
		}
		
		this.lineUp.Reposition();
		UIUtility.ResetPanelPosition(this.dragPanel.panel);
	}
	
	/// <summary>
	/// Rebuilds from a fresh lineup, so model changes since the last update are picked up.
	/// </summary>
	public void OnPageChange(uint page_index)
	{
		this.page = (int)page_index;
		_UpdateLineup(this.GetLineup());
	}

	void OnClose()
	{
		Close();
	}

	private void OnActivate_OnlyHaveItem(bool isActive)
	{
		// 変更がない場合はなにもしない
		if(isActive == this.DisplayOnlyHaveItem)
		{
			return ;
		}
		
		this.DisplayOnlyHaveItem = isActive;
		
		// アイテムをそろえなおす
		_UpdateLineup(this.GetLineup());
	}
	#endregion
	
	IEnumerable<StackItemModelInfo> GetLineup()
	{
		// The lineup reflects the current type filter and possession flag.
		return StackItemModel.Get().GetLineup(this.FilterType, DisplayOnlyHaveItem);
	}
}
