/*
 * Shows a paged list of members in which the user toggles entries, up to an optional limit, and
 * hands the chosen set to OnDecisionOfUsers. RequestOpen stores the members and initial selection
 * and opens the window. Opened then creates any missing row objects asynchronously before
 * UpdateList fills the current page. The selection lives in SelectUserList, keyed by user ID; row
 * clicks, the counter label and page changes all read or update it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICommonMultipleUsersList : WindowBase
{
	[SerializeField]
	List<UICommonMultipleUsersListItem>	itemList = null;
	
	[SerializeField]
	UILineUp lineUp = null;
	[SerializeField]
	UIDraggablePanel dragPanel = null;

	[SerializeField]
	ChangePageBtn pageBtn = null;

	[SerializeField]
	UILabel titleLabel = null;
	[SerializeField]
	UILabel countLabel = null;

	public string	Title	{
		get{	return titleLabel.text;		}
		set{	titleLabel.text = value;	}
	}
	
	List<Griffon.Models.MemberInfoModel> UserList { get; set; }

	public System.Action<SortedList<int, Griffon.Models.SelectUserInfo>> OnDecisionOfUsers = null; // 「反映する」した時にコール。
	public System.Action OnCancel = null; // 「キャンセル」した時にコール。


	/// <summary>
	/// Keyed by user ID; RequestOpen replaces it with a new list each time.
	/// </summary>
	SortedList<int, Griffon.Models.SelectUserInfo> SelectUserList { get; set; } // 選択状態のユーザー。

	/// <summary>
	/// null means no limit.
	/// </summary>
	int? MaxUserSelectCount { get; set; } // ユーザーを選択できる最大数。


	/// <summary>
	/// Current page, set by OnPageChange; RequestOpen and Open do not reset it.
	/// </summary>
	int page = 0;
	[SerializeField]	int pageItemMax = 50;
	
	protected virtual Game.NewResources.ResourceID GetListItemResourceID()
	{
		return Game.NewResources.ResourceID.CommonMultipleUsersListItem;
	}

	public void RequestOpen(List<Griffon.Models.MemberInfoModel> member_list, SortedList<int, Griffon.Models.SelectUserInfo> select_list = null, int? max_select_count = null)
	{
		UserList = member_list;
		SelectUserList = new SortedList<int, Griffon.Models.SelectUserInfo>();
		// Initial selections whose UserID is not in member_list are dropped.
		if (select_list != null  &&  0 < select_list.Count)
		{
			// 最初に与えられる選択状態をリストのみに残る内容とする。
			Griffon.Models.SelectUserInfo info = null;
			foreach (var itr in select_list)
			{
				info = itr.Value;
				// Entries are re-keyed by UserID rather than by the incoming key, so two entries
				// with the same UserID make SortedList.Add throw.
				if (member_list.Exists(delegate(Griffon.Models.MemberInfoModel arg){ return arg.Id == info.UserID; }))
				{
					this.SelectUserList.Add(info.UserID, info); // 選択状態を維持しつつ反映
				}
			}
		}
		// The limit is not checked against the initial selection, so the count can start at or
		// above the maximum.
		this.MaxUserSelectCount = max_select_count;

		Open();
	}

	void Awake()
	{
		if( pageBtn != null )
		{
			pageBtn.OnPageChange += OnPageChange;
		}
	}

	public override void Open()
	{
		base.Open();

		foreach(UICommonMultipleUsersListItem n in itemList)
		{
			n.gameObject.SetActive(false);
		}
		
		// The scroll position is reset on every open.
		UIUtility.ResetPanelPosition( dragPanel.panel );

		this.UpdateCount();
	}

	protected override void Opened()
	{
		base.Opened();

		UpdateUsers();
	}

	public override void Close()
	{
		UserList = null;

		OnDecisionOfUsers = null;
		OnCancel = null;

		base.Close();
	}

	void OnDestroy()
	{
		if( pageBtn != null )
		{
			pageBtn.OnPageChange -= OnPageChange;
		}

		OnDecisionOfUsers = null;

		UserList = null;
	}

	void UpdateCount()
	{
		// Three string-table formats: 110 while below the limit, 111 at or above it, 112 when
		// there is no limit; e.g. 5 chosen of a maximum of 5 uses 111.
		if (this.MaxUserSelectCount.HasValue == true)
		{
			if (SelectUserList.Count < this.MaxUserSelectCount.Value)
			{
				countLabel.text = string.Format(StringTableHelper.GetStringData(100, 110), this.SelectUserList.Count, this.MaxUserSelectCount.Value);
			}
			else
			{
				countLabel.text = string.Format(StringTableHelper.GetStringData(100, 111), this.SelectUserList.Count, this.MaxUserSelectCount.Value);
			}
		}
		else
		{
			countLabel.text = string.Format(StringTableHelper.GetStringData(100, 112), this.SelectUserList.Count);
		}
	}

	void UpdateUsers()
	{
		int Count = UserList.Count;
		// Rows are created for the whole user count, not just one page: 120 users with 10 existing
		// rows request 110 more. Rows are pooled and never removed here.
		int RestCount = Count - itemList.Count;
		
		if(0 < RestCount)
		{
			int n = (int)itemList.Count+1;
			
			// UpdateList runs from the generator's second callback rather than right away.
			ResourceUIGenerator.Add(gameObject)
				.Setup
				(
				 (o, i)=>{
					 var item = o.GetComponent<UICommonMultipleUsersListItem>();
					 item.Setup(dragPanel, n+i);
					 item.OnSelect += this.OnSelectListItem;
					 itemList.Add(item);
					 // New rows start hidden; UpdateList shows the ones the page needs.
					 o.SetActive(false);
				 }
				 ,(v)=>{ UpdateList(); }
				 ,GetListItemResourceID()
				 ,RestCount, lineUp.gameObject );
			
		}else{
			UpdateList();
		}	
	}

	void UpdateList()
	{
		// pageを使ったリストを作成する
		Griffon.PageInfo pageInfo = new Griffon.PageInfo();
		pageInfo.Update( UserList.Count, page, pageItemMax );
		pageInfo.UpdatePageBtn( pageBtn );
		
		int itemIndex = 0;
		int itemCount = itemList.Count;
		
		// PageInfo supplies the index range of the current page; rows are filled in order from the
		// first pooled row.
		for( int i = pageInfo.DispStart; i < pageInfo.DispEnd; ++i )
		{
			if( itemCount <= itemIndex )
			{
				break;
			}
			
			WindowBase.OpenWnd( itemList[itemIndex] );
			
			itemList[itemIndex].SetUser(UserList[i]);
			// The row highlight comes from SelectUserList, so selections survive paging.
			itemList[itemIndex].SetSelect(SelectUserList.ContainsKey(UserList[i].Id));
			
			itemIndex++;
		}
		
		// 足りない場合は非表示で埋める
		for( ; itemIndex < itemCount; itemIndex++ ) {
			WindowBase.CloseWnd( itemList[itemIndex] );
		}
		
		lineUp.Reposition();
	}

	public void OnPageChange( uint page_index  )
	{
		this.page = (int)page_index;

		UpdateUsers();
	}

	void OnSelectListItem(UIListItemBase item)
	{
		UICommonMultipleUsersListItem selectItem = item as UICommonMultipleUsersListItem;
		// A selected row is deselected. An unselected row is added only while under the limit;
		// otherwise nothing changes, including the counter.
		if (selectItem.IsSelected == true)
		{
			this.SelectUserList.Remove(selectItem.SelectInfo.UserID);
		}
		else
		{
			if (this.MaxUserSelectCount.HasValue == false || SelectUserList.Count < this.MaxUserSelectCount.Value)
			{
				this.SelectUserList.Add(selectItem.SelectInfo.UserID, selectItem.SelectInfo);
			}
			else
			{
				return; // 選択状態を替えられない。
			}
		}
		// IsSelected still holds the old state here, so the list is updated first and the row is
		// then flipped to match.
		selectItem.SetSelect(!selectItem.IsSelected);
		
		this.UpdateCount();
	}

	void OnClose(GameObject gameobject)
	{
		if (this.OnCancel != null) { this.OnCancel(); }
		this.Close();
	}

	void OnDecision(GameObject gameobject)
	{
		// The live SelectUserList is passed and the window stays open; closing is left to the
		// callback.
		if (this.OnDecisionOfUsers != null) { this.OnDecisionOfUsers(this.SelectUserList); }
	}
}
