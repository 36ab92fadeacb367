/*
 * Runs a ticker that slides recent feed entries from the right edge to the left edge of a width
 * target, one after another with a gap. OnFeedUpdate queues up to displayCount of the newest
 * entries for the chosen filter. The ItemUpdate coroutine polls every 2 seconds and starts the
 * next entry once the previous one has cleared its spacing. It opens feedParent while anything
 * plays and closes it after the last entry has left. Items are pooled and reused once they
 * deactivate at the end of their run; an empty queue schedules Repeat to replay the cached feed
 * after repeatTime.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Griffon;
using Griffon.Models;

using UnityEngine;

/// <summary>
/// モック
/// </summary>
public class UIMovementFeedDisplay : GriffonBehaviour {

	private class PlayInfo {
		public UIMovementFeedItem Item { get; set; }

		public FeedInfoModel Info { get; set; }
	}

	[SerializeField]
	private WindowBase feedParent;

	[SerializeField]
	private GameObject contentsRoot;

	[SerializeField]
	private GameObject widthTargetObject;

	/// <summary>
	/// 表示するフィードのタイプ
	/// </summary>
	[SerializeField]
	private FeedFilterType feedFilterType;

	/// <summary>
	/// アイテムの移動速度
	/// </summary>
	[SerializeField]
	private float moveSpeed = 200.0f;

	/// <summary>
	/// アイテム同士の X 座標間隔
	/// </summary>
	[SerializeField]
	private float itemLineSpace = 100.0f;

	/// <summary>
	/// 1 回のアクセスにて表示するアイテム数
	/// </summary>
	[SerializeField]
	private int displayCount = 5;

	/// <summary>
	/// アイテムを表示していないときに、フィードへアクセスするまでの時間
	/// </summary>
	[SerializeField]
	private float repeatTime = 3.0f;

	private List<UIMovementFeedItem> itemList = new List<UIMovementFeedItem>();
	private Queue<FeedInfoModel> playQueue = new Queue<FeedInfoModel>();
	/// <summary>
	/// True while one item is being created; a second creation request made in that time returns
	/// without calling back.
	/// </summary>
	private bool isDuringCreation;

	/// <summary>
	/// The entry most recently started; older items keep moving on their own.
	/// </summary>
	private PlayInfo DuringInfo { get; set; }

	/// <summary>
	/// Set while Repeat is waiting, so an empty queue starts only one Repeat at a time.
	/// </summary>
	private bool RepeatRequest { get; set; }
	
	#region WindowBase virtual methods
	public void OnEnable() {
		// Hidden until the first item starts playing.
		feedParent.gameObject.SetActive( false );
		ResetPlayInfo();
		FeedModel.Get().OnFeedUpdate += OnFeedUpdate;
		FeedModel.Get().RequestFeed( feedFilterType );
		StartCoroutine("ItemUpdate");
	}
	
	public void OnDisable() {
		FeedModel.Get().OnFeedUpdate -= OnFeedUpdate;
	}
	#endregion

	/// <summary>
	/// アイテムの更新
	/// </summary>
	private IEnumerator ItemUpdate() {
		while(true) {
			if(DuringInfo != null) {
				//アイテムの作成待ち
				if(DuringInfo.Item == null) {
					if(!isDuringCreation) {
						GetMovementItem( ( obj ) => {
							obj.SetFeed( DuringInfo.Info );
							obj.SetMove( GetDisplayWidthHalf(), -GetDisplayWidthHalf(), moveSpeed, itemLineSpace );
							DuringInfo.Item = obj;
						} );
					}
				} else if ( DuringInfo.Item.IsDisplayed() ) {
					PlayItem( ( obj ) => {
						if(obj == null) {
							// With nothing queued, the ticker closes only after the last started
							// item has reached its end position.
							if(DuringInfo.Item.IsMoveEnd()) {
								DuringInfo = null;
								WindowBase.CloseWnd( feedParent );
							}
						} else {
							DuringInfo = obj;
						}
					} );
				}
			} else {
				PlayItem( ( obj ) => {
					DuringInfo = obj;
					if(DuringInfo != null) {
						WindowBase.OpenWnd( feedParent );
					} else if ( !RepeatRequest && 0.0f < repeatTime ){
						StartCoroutine( "Repeat" );
					}
				} );
			}
			// This polling interval means the next item starts up to 2 seconds after the previous
			// one clears its spacing.
			yield return new WaitForSeconds( 2.0f );
		}
	}

	/// <summary>
	/// フィードの更新
	/// </summary>
	private IEnumerator Repeat() {
		RepeatRequest = true;
		yield return new WaitForSeconds( repeatTime );
		// Feeds the cached model back in, which queues the same newest entries again and clears
		// RepeatRequest.
		OnFeedUpdate(FeedModel.Get().GetDicFeedModel(feedFilterType));
		yield break;
	}

	/// <summary>
	/// アイテムの再生を開始する
	/// </summary>
	/// <param name="OnComplete">生成結果を受け取る</param>
	private void PlayItem( Action<PlayInfo> OnComplete ) {
		if(playQueue.Count == 0) {
			OnComplete( null );
			return;
		}

		PlayInfo play = new PlayInfo();
		play.Info = playQueue.Dequeue();
		GetMovementItem( ( obj ) => {
			obj.SetFeed( play.Info );
			obj.SetMove( GetDisplayWidthHalf(), -GetDisplayWidthHalf(), moveSpeed, itemLineSpace );
			play.Item = obj;
			OnComplete( play );
		} );
	}

	/// <summary>
	/// フィードリストの更新通知
	/// </summary>
	/// <param name="model">モデル</param>
	private void OnFeedUpdate(FeedInfoListModel model) {
		if(model.FilterType != feedFilterType) {
			return;
		}

		var feedList = model.FeedList.OrderByDescending( s => s.FeedTime );
		// With 8 entries and displayCount 5, the 5 newest are appended to whatever is still
		// queued.
		int max = Mathf.Min( feedList.Count(), displayCount );
		for(int i = 0; i < max; i++) {
			playQueue.Enqueue( feedList.ElementAt( i ) );
		}
		RepeatRequest = false;
	}
	
	/// <summary>
	/// アイテムの初期化
	/// </summary>
	private void ResetPlayInfo() {
		int max = itemList.Count;
		for(int i = 0; i < max; i++) {
			itemList[i].gameObject.SetActive(false);
		}
		DuringInfo = null;
		playQueue.Clear();
	}

	#region MakeItems

	/// <summary>
	/// アイテムの生成
	/// </summary>
	/// <param name="OnComplete">生成結果を受け取る</param>
	private void GetMovementItem( Action<UIMovementFeedItem> OnComplete ) {
		//空きアイテムがあれば流用する
		int max = itemList.Count;
		for(int i = 0; i < max; i++) {
			// An inactive item has finished its run, since it deactivates itself at the end, and
			// can be reused.
			if(!itemList[i].gameObject.activeSelf) {
				OnComplete( itemList[i] );
				return;
			}
		}

		MakeMovementItem( OnComplete );
	}

	/// <summary>
	/// フィード項目のアイテムを作って取得
	/// </summary>
	/// <param name="OnComplete">生成結果を受け取る</param>
	private void MakeMovementItem( Action<UIMovementFeedItem> OnComplete ) {

		if(isDuringCreation) {
			return;
		}

		isDuringCreation = true;

		UIMovementFeedItem item = null;
		ResourceUIGenerator.Add( gameObject ).Setup( ( arg1, arg2 ) => {
			//生成完了
			//生成したものを保持して非表示にしておく
			item = arg1.GetComponent<UIMovementFeedItem>();
			UIUtility.SetLayer( arg1, gameObject.layer );
			item.SetStartPosition( GetDisplayWidthHalf() );
			itemList.Add( item );
			arg1.SetActive( false );
		}, ( obj ) => {
			//すべて作りました
			isDuringCreation = false;
			OnComplete( item );
		} ,
		Game.NewResources.ResourceID.MovementFeedItem, 1, contentsRoot.gameObject );
	}

	#endregion

	private float GetDisplayWidthHalf() {
		return widthTargetObject.transform.localScale.x * 0.5f;
	}

	public void OnPushFeedListButton( GameObject gameObject ) {
		WindowManager.PerformedToCreateAndWindow<UIFeedDisplay>( ( window ) => {
			window.filterType = feedFilterType;
			window.Open();
		}, Window.WindowIndex.FeedDisplay );
	}
}
