/*
 * Shared base for paged member list windows. Derived classes supply the list model, the item type
 * and the request that refreshes it. Opened subscribes UpdateMemberList to the model's OnChange
 * before firing that request, and Close and OnDestroy unsubscribe. Each change grows a pool of
 * item windows to the full user count, then fills one page from a name-prefix-filtered list. The
 * page buttons and the search button run the same path again with the model's current data.
 */
using System;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;

using UnityEngine;

public abstract class UIFriendMemberListBase : WindowBase {

	[SerializeField]
	private List<UIFriendMemberListItem> itemList;
	
	[SerializeField]
	private UILineUp lineUp;

	[SerializeField]
	private UIDraggablePanel dragPanel;

	[SerializeField]
	private ChangePageBtn pageBtn;

	[SerializeField]
	private UIInput searchNameInput;

	/// <summary>
	/// Set on a page change so the next redraw scrolls the panel back to the top once.
	/// </summary>
	public bool RequestListTop { get; set; }

	[SerializeField]
	private int pageItemMax = 20;

	private int page;
	private string searchName;

	protected abstract MemberInfoListModel GetListModel();
	protected abstract UIFriendMemberListItem.ItemType GetListItemType();
	protected abstract void UpdateRequest();

	private void Awake() {
		if(pageBtn != null) {
			pageBtn.OnPageChange += OnPageChange;
		}
	}

	public override void Open() {
		base.Open();

		foreach( UIFriendMemberListItem item in itemList ) {
			item.gameObject.SetActive( false );
		}
		
		UIUtility.ResetPanelPosition( dragPanel.panel );
	}

	protected override void Opened() {
		base.Opened();
		
		UpdateList();
		UpdateRequest();
	}

	public override void Close() {
		Reset();
		
		base.Close();
	}

	/// <summary>
	/// フレンドリストの更新
	/// </summary>
	private void UpdateList() {
		// Removing before adding keeps the handler from being attached twice when the window opens
		// again.
		Reset();
		GetListModel().OnChange += UpdateMemberList;
	}

	private void Reset() {
		GetListModel().OnChange -= UpdateMemberList;
	}

	private void OnDestroy() {
		if(pageBtn != null) {
			pageBtn.OnPageChange -= OnPageChange;
		}

		Reset();
	}
	
	public void ResetPage() {
		page = 0;
		UIUtility.ResetPanelPosition( dragPanel.panel );
	}
	
	/// <summary>
	/// フレンドリストの更新通知
	/// </summary>
	/// <param name="model">モデル</param>
	private void UpdateMemberList( MemberInfoListModel model ) {

		if(model == null || model.Users == null) {
			return;
		}

		int listMax = model.Users.Count;

		//足りないときは不足分を生成する
		int over = listMax - itemList.Count;
		if ( 0 < over ) {
			// Numbering continues after the existing items. With 3 items and 5 users, 2 are
			// created, each numbered 4 plus the generator's second argument.
			int index = itemList.Count + 1;
			ResourceUIGenerator.Add( gameObject ).Setup( ( arg1, arg2 ) => {
				//生成完了した項目を登録して 非表示にしておく
				UIFriendMemberListItem item = arg1.GetComponent<UIFriendMemberListItem>();
				item.SetItemType( GetListItemType() );
				item.Setup( dragPanel, index + arg2 );
				item.OnSelect = OnSelectItem;
				
				itemList.Add( item );
				arg1.SetActive( false );
			}, ( obj ) => {
				//作り終えたら取得したリストで項目再設定
				UpdateMember( model );
			},
			Game.NewResources.ResourceID.FriendMemberListItem, over, lineUp.gameObject );
		} else {
			UpdateMember( model );
		}
	}

	/// <summary>
	/// フレンドの内容を設定
	/// </summary>
	/// <param name="model">モデル</param>
	private void UpdateMember( MemberInfoListModel model ) {
		List<MemberInfoListModel.SimpleMemberInfo> filterusers = model.Users;

		if(!string.IsNullOrEmpty( searchName )) {
			// Prefix match with string.StartsWith; an empty search shows every user.
			filterusers = filterusers.FindAll( (arg) => arg.Name.StartsWith(searchName) ) ;
		}

		PageInfo pageInfo = new PageInfo();
		pageInfo.Update( filterusers.Count, page, pageItemMax );
		pageInfo.UpdatePageBtn( pageBtn );

		int itemIndex = 0;
		int maxIndex = itemList.Count;
		for(int i = pageInfo.DispStart; i < pageInfo.DispEnd; i++) {
			// Rows beyond the pool size are skipped when the pool is smaller than the page.
			if(maxIndex <= itemIndex) continue;
			UIFriendMemberListItem item = itemList[itemIndex++];
			WindowBase.OpenWnd( item );
			// Items are filled from MemberModel by Id, not from the list entry itself.
			item.SetMember( MemberModel.Get().GetMemberInfo( filterusers[i].Id ) );
		}

		//余った項目をクローズ
		for(; itemIndex < maxIndex; itemIndex++) {
			WindowBase.CloseWnd( itemList[itemIndex] );
		}

		lineUp.Reposition();

		if(this.RequestListTop) {
			UIUtility.ResetPanelPosition( dragPanel.panel );
			this.RequestListTop = false;
		}
	}

	#region Callback

	public void OnPageChange( uint page_index ) {
		page = ( int )page_index;
		this.RequestListTop = true;
		// Redraws from the model's current Users without sending a new request.
		UpdateMemberList( GetListModel() );
	}

	private void OnSelectItem( UIListItemBase item ) {
		UIFriendMemberListItem _item = item as UIFriendMemberListItem;
		if ( _item == null )
			return;
		
		WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>( (wnd) => {
			wnd.Request( _item.UserID, _item.UserName );
		}, Window.WindowIndex.OneUserDetail );
	}

	private void OnSearch( GameObject gameobject ) {
		searchName = searchNameInput.text;
		UpdateMemberList( GetListModel() );
	}
	
	private void OnSubmitName() {
	}

	#endregion
}
