/*
 * Shows a paged list of feed entries for one filter type, newest first. Enabling subscribes to
 * FeedModel updates and requests the feed. Each update first grows a pool of feed item windows to
 * at most maxFeedCount, using the resource chosen by feedListItemType, then fills the current
 * page. The page button redraws from FeedModel's cached list for the same filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Griffon;
using Griffon.Models;

using UnityEngine;

public class UISimpleFeedDisplay : GriffonBehaviour {

	/// <summary>
	/// These values index the resource ID array in OnFeedUpdate, so their order must match it:
	/// UserFeed picks FeedItem and GachaFeed picks GachaFeedItem.
	/// </summary>
	private enum FeedItemType {
		UserFeed = 0,
		GachaFeed,
	}

	/// <summary>
	/// フィード情報のリストを展開する UILineUp
	/// </summary>
	[SerializeField]
	private UILineUp contentsRoot;

	/// <summary>
	/// 表示するフィードのタイプ
	/// </summary>
	[SerializeField]
	private FeedFilterType feedFilterType;

	/// <summary>
	/// 項目に使うアイテムの設定
	/// </summary>
	[SerializeField]
	private FeedItemType feedListItemType;

	/// <summary>
	/// ページ移動ボタン
	/// </summary>
	[SerializeField]
	private ChangePageBtn pageBtn;

	/// <summary>
	/// フィード最大表示数
	/// </summary>
	[SerializeField]
	private int maxFeedCount = 5;

	/// <summary>
	/// UIFeedItem 横幅
	/// </summary>
	[SerializeField]
	private int itemWidth = 600;

	/// <summary>
	/// UIFeedItem 表示文字数制限
	/// </summary>
	[SerializeField]
	private int itemTextCharLimit = 20;

	/// <summary>
	/// UIDraggablePanel
	/// </summary>
	[SerializeField]
	private UIDraggablePanel dragPanel;

	private List<UIFeedItem> itemList = new List<UIFeedItem>();
	private bool isDuringCreation;
	private int page;

	private void Awake() {
		if(pageBtn != null) {
			pageBtn.OnPageChange += OnPageChange;
		}
	}

	private void OnDestroy() {
		if(pageBtn != null) {
			pageBtn.OnPageChange -= OnPageChange;
		}
	}
	
	#region WindowBase virtual methods
	public void OnEnable() {
		FeedModel.Get().OnFeedUpdate += OnFeedUpdate;
		FeedModel.Get().RequestFeed( feedFilterType );
	}
	
	public void OnDisable() {
		FeedModel.Get().OnFeedUpdate -= OnFeedUpdate;
	}
	#endregion

	/// <summary>
	/// フィードリストの更新通知
	/// </summary>
	/// <param name="model">モデル</param>
	private void OnFeedUpdate(FeedInfoListModel model) {
		if(model.FeedList == null || model.FilterType != feedFilterType) {
			return;
		}

		int listMax = model.FeedList.Count;
		// The pool never needs more than one page: 12 entries with maxFeedCount 5 need 5 items, so
		// with 2 existing, 3 are created.
		if(maxFeedCount < listMax) {
			listMax = maxFeedCount;
		}

		//足りないときは不足分を生成する
		int over = listMax - itemList.Count;
		if(0 < over) {
			// While a creation is running, this update is dropped; the running creation's
			// completion draws the model it captured.
			if(!isDuringCreation) {
				isDuringCreation = true;
				Game.NewResources.ResourceID[] ids = new Game.NewResources.ResourceID[2] {
					Game.NewResources.ResourceID.FeedItem,
					Game.NewResources.ResourceID.GachaFeedItem
			    };
				int index = itemList.Count + 1;
				ResourceUIGenerator.Add( gameObject ).Setup( (arg1, arg2) => {
					//生成完了した項目を登録して 非表示にしておく
					UIFeedItem item = arg1.GetComponent<UIFeedItem>();
					UIUtility.SetLayer( arg1, gameObject.layer );
					
					// No drag panel is passed. Items are numbered from the current count plus
					// arg2, with a fixed width, a text limit and no icon.
					item.Setup( null, index + arg2 );
					item.SetWidth( itemWidth );
					item.TextLimitCount = itemTextCharLimit;
					item.DisableIcon = true;
					
					itemList.Add( item );
					arg1.SetActive( false );
				}, ( obj ) => {
			        //作り終えたら取得したリストで項目再設定
					isDuringCreation = false;
					SetFeed( model );
				},
				ids[( int )feedListItemType], over, contentsRoot.gameObject );
			  }
			  // Drawing waits for the creation callback.
			  return;
		}

		SetFeed( model );
	}

	/// <summary>
	/// フィードデータのセット
	/// </summary>
	/// <param name="model">モデル</param>
	private void SetFeed( FeedInfoListModel model ) {

		if(model == null) {
			return;
		}

		int itemIndex = 0;
		// Sorted newest first before paging, so page 0 holds the most recent entries.
		var feedList = model.FeedList.OrderByDescending( s => s.FeedTime );

		PageInfo pageInfo = new PageInfo();
		pageInfo.Update( feedList.Count(), page, maxFeedCount );
		pageInfo.UpdatePageBtn( pageBtn );
		
		int maxIndex = itemList.Count;
		UIFeedItem item = null;
		for ( int i = pageInfo.DispStart; i < pageInfo.DispEnd; i++ ) {
			// Rows are skipped when the pool is smaller than the page.
			if(maxIndex <= itemIndex) continue;
			item = itemList[itemIndex++];
			WindowBase.OpenWnd( item );
			item.SetFeed( feedList.ElementAt( i ) );
		}
		
		//余った項目をクローズ
		for ( ; itemIndex < maxIndex; itemIndex++ ) {
			WindowBase.CloseWnd( itemList[itemIndex] );
		}

		contentsRoot.Reposition();

		if(dragPanel != null) {
			// Scrolls back to the top after every redraw, including page changes.
			UIUtility.ResetPanelPosition( dragPanel.panel );
		}
	}

	/// <summary>
	/// ページ移動時のイベント
	/// </summary>
	/// <param name="page_index">Page index.</param>
	public void OnPageChange( uint page_index ) {
		page = ( int )page_index;
		// Redraws from the cached model without sending a new request.
		SetFeed( FeedModel.Get().GetDicFeedModel( feedFilterType ) );
	}

	public void OnPushFeedListButton( GameObject gameObject ) {
		WindowManager.PerformedToCreateAndWindow<UIFeedDisplay>( ( window ) => {
			window.filterType = feedFilterType;
			window.Open();
		}, Window.WindowIndex.FeedDisplay );
	}
}
