/*
 * Builds and refreshes the scrolling order list for one quest area, followed by entries for
 * special hunting areas. SetTargetArea stores the area, and UpdateItemList then does the rest in
 * order. It rebuilds questList from the area's unlocked quests, shows or hides the empty-list
 * message, and tops up a pool of order items. It then binds questList[i] to the pooled item with
 * key i, refreshes the special-area items and repositions the list. Pooled items are hidden and
 * rebound, never destroyed, and the other public methods act on them: click callbacks, button
 * locks, widget visibility, pop animation, room state and scrolling to a quest.
 */
using System.Collections.Generic;
using Solleren.Griffon.Quest;
using GriffonData;
using UnityEngine;

/// <summary>
/// オーダー（ミッション）リスト
/// </summary>
public class OrdersQuestList : GriffonBehaviour
{
	[SerializeField]
	private UILineUp _listRoot = null;

	/// <summary>
	/// Caps the pooled order items, so quests at questList index _listItemMax or above get no item
	/// and are not shown; with 10 here and 12 unlocked quests, the last two are dropped.
	/// </summary>
	[SerializeField]
	private int _listItemMax = 10;

	[SerializeField]
	private UIDraggablePanelScroller _dragRoot = null;

	[SerializeField]
	private GameObject _listItemPrefab = null;

	[SerializeField]
	private UITextFrame _messageText;

	/// <summary>
	/// 特殊狩猟場のItemPrefab
	/// </summary>
	[SerializeField]
	private GameObject areaItemPrefab = null;

	/// <summary>
	/// 特殊狩猟場向けスケジュール情報
	/// </summary>
	[SerializeField]
	private Solleren.Griffon.Network.SCHEDULE_KIND[] scheduleKinds = null;

	/// <summary>
	/// Area codes listed as special areas without a schedule, appended after all scheduled entries.
	/// </summary>
	[SerializeField]
	private int[] specialAreaCodes = null;

	/// <summary>
	/// Pairs an area's location data with the schedule that put it in the list; schedule stays null
	/// for entries taken from specialAreaCodes.
	/// </summary>
	private struct SpecialQuestAreaInfo {
		public QuestAreaLocationData info;
		public Griffon.Models.ScheduleModelInfo schedule;
	}

	// 未選択
	private GriffonData.QuestAreaIdentifier areaId = GriffonData.QuestAreaIdentifier.Default;

	// 狩場リストアイテム
	// オーダー数で作成するリストなのでキー扱いの意味はない
	private Dictionary<int, OrdersListItem> _itemDict = new Dictionary<int, OrdersListItem>();

	// 特殊狩猟場
	private List<SpecialQuestAreaListItem> areaItems = null;

	// クエスト情報
	private List<QuestOrderInfo> questList = new List<QuestOrderInfo>();

	/// <summary>
	/// スクロール制限プロパティ
	/// </summary>
	public bool ScrollLimit {
		// Forwarded only when a drag scroller is assigned; without one the value is ignored.
		set {
			if ( _dragRoot != null ) {
				_dragRoot.ScrollLimit = value;
			}
		}
	}

	/// <summary>
	/// Awake.
	/// </summary>
	private void Awake()
	{
		// The special-area item list is created only when the feature is enabled at Awake;
		// UpdateSpecialQuestArea and CreateSpecialQuestAreaItems check the same condition before
		// touching it.
		if ( this.IsEnableSpecialQuestArea() ) {
			this.areaItems = new List<SpecialQuestAreaListItem>();
		}
	}

	/// <summary>
	/// オーダー対象のエリアIDをセットする
	/// </summary>
	/// <param name="areaId">Area identifier.</param>
	public void SetTargetArea( GriffonData.QuestAreaIdentifier areaId )
	{
		this.areaId = areaId;
	}
	/// <summary>
	/// リストアイテム更新
	/// </summary>
	public void UpdateItemList()
	{
		// リスト作成
		CreateOrderList();

		//メッセージ設定
		UpdateMessage();

		// The pool is built on the first refresh; later calls start at the current count, so
		// nothing is added once _listItemMax items exist.
		MakeList();

		// リストアイテム活性状態更新
		ListActiveStateUpdate();

		// リストアイテム各情報更新
		UpdateListItem();

		// 狩場更新
		this.UpdateSpecialQuestArea();

		//リストを整列させる
		_listRoot.Reposition();
	}

	/// <summary>
	///メッセージ管理
	/// </summary>
	private void UpdateMessage()
	{
		if ( _messageText == null ) {
			return;
		}

		//オーダーがない場合
		var areaParam = QuestAreaParamManager.FindAreaParam( this.areaId );

		// The message shows only when the area is known and no quest passed the unlock filter; an
		// unknown area hides it just as a non-empty list does.
		if ( areaParam != null && questList.Count == 0 ) {
			UIUtility.SetActiveRecursively( _messageText.gameObject, true );

			// A day-of-week area is checked first, so it wins over the shared-monster text if both
			// tests hold; any other area gets the general empty text.
			var messageText = string.Empty;
			//曜日狩猟場だった場合
			if ( QuestAreaLocationTableHelper.IsDayOfTheWeekQuestArea( areaParam.masterData ) ) {
				messageText = StringTableHelper.GetStringData( 65, 41 );
			}
			else if ( QuestAreaLocationTableHelper.IsSharedMonsterQuestArea( areaParam.masterData ) ) {
				messageText = StringTableHelper.GetStringData( 65, 66 );
			}
			else {
				messageText = StringTableHelper.GetStringData( 65, 40 );
			}
			_messageText.Text = messageText;
		}
		else {
			UIUtility.SetActiveRecursively( _messageText.gameObject, false );
		}
	}

	/// <summary>
	/// リストアイテムの活性状態更新
	/// </summary>
	public void ListActiveStateUpdate()
	{
		// Recursively deactivating the root also hides the special-area items parented under it,
		// which is why UpdateItemList refreshes those items after this call.
		UIUtility.SetActiveRecursively( _listRoot.gameObject, false );
		UIUtility.SetActive( _listRoot.gameObject, true );
		// Activates only items whose key is below questList.Count; with 3 quests, keys 0 to 2 are
		// shown and the rest stay hidden.
		for ( int j = 0; j < questList.Count; j++ ) {
			QuestOrderInfo info = questList[ j ];

			OrdersListItem item = null;
			if ( _itemDict.TryGetValue( j, out item ) ) {

				UIUtility.SetActiveRecursively( item.gameObject, true );
			}
		}
	}

	/// <summary>
	/// リストタップ時のコールバックをセットする(OrdersListItemSelectButton.OnClickから通知が来る)
	/// </summary>
	/// <param name="callback">Callback.</param>
	public void SetClickListItemCallback( System.Action<GriffonData.QuestIdentifier> callback )
	{
		// Subscribes only the items pooled at call time, next to the scene-navigation handler each
		// item gets in MakeListItem; items created later miss it, and calling twice subscribes
		// twice.
		foreach ( var item in _itemDict ) {
			item.Value.OnClick += callback;
		}
	}

	/// <summary>
	/// クエストリストアイテムのボタンをロックする(リストアイテムのページめくり等の動きを防ぐ)
	/// </summary>
	/// <param name="isLock">if set to <c>true</c> [is lock].</param>
	public void SetListItemButtonLock( bool isLock )
	{
		foreach ( var item in _itemDict ) {
			item.Value.SetButtonLock( isLock );
		}
	}

	/// <summary>
	/// クエストリストアイテムの表示/非表示を指定する
	/// </summary>
	public void SetVisibleListItem( GriffonData.QuestIdentifier id, bool visible )
	{
		OrdersListItem item = GetOrderQuestItem( id );
		if ( item != null ) {
			// GameObject以下のGUIを取得して、visibleが効くように
			UIWidget[] widgets = item.GetComponentsInChildren<UIWidget>();
			// GetComponentsInChildren without includeInactive skips inactive children; the item's
			// GameObject stays active, so it still counts in GetOrderQuestItem and
			// SetScrollPosition.
			foreach ( var w in widgets ) {
				w.enabled = visible;
			}
		}
	}

	/// <summary>
	/// OpenするQuestリストアイテムのPopアニメーションを開始する
	/// </summary>
	public void StartListItemPopAnimation( GriffonData.QuestIdentifier id, System.Action<OrdersListItem> onFinished )
	{
		OrdersListItem item = GetOrderQuestItem( id );
		if ( item != null ) {
			// Room state is switched off before the pop animation; if no pooled item has the id,
			// nothing runs and onFinished is never called.
			item.DisableRoomState();
			item.StartPopAnimation( onFinished );
		}
	}

	/// <summary>
	/// Makes the list.
	/// </summary>
	private void MakeList()
	{
		// Keys are list indexes, so key i later shows questList[i].
		for ( int i = _itemDict.Count; i < _listItemMax; ++i ) {
			// リストアイテム作成
			OrdersListItem item = MakeListItem( _listRoot.gameObject, i );
			// A failed instantiation leaves that key empty, which the TryGetValue checks elsewhere
			// tolerate.
			if ( item == null ) {
				continue;
			}
			// アイテムDictに追加
			_itemDict.Add( i, item );
			// 作成直後は非アクティブにしておく
			item.gameObject.SetActive( false );
		}
	}


	/// <summary>
	/// Makes the list item.
	/// </summary>
	/// <returns>The list item.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="index">Index.</param>
	private OrdersListItem MakeListItem( GameObject parent, int index )
	{
		OrdersListItem item = UIUtility.InstantiateGetComponent<OrdersListItem>( parent, _listItemPrefab );
		if ( item == null ) {
			return null;
		}

		// レイヤー設定
		UIUtility.ExecuteActionRecursively( item.transform, ( obj ) => { obj.gameObject.layer = gameObject.layer; } );

		// リスト識別番号を指定
		item.SetListIndex( index );

		//アイテムが選択された時にナビゲートする
		item.OnClick += ( obj ) => {
			// Every item navigates to the quest detail scene on click, in addition to any callback
			// added through SetClickListItemCallback.
			QuestScene.MoveScene_ListMapToQuestDetail( obj, false );
		};
		return item;
	}

	/// <summary>
	/// クエストリスト作成
	/// </summary>
	private void CreateOrderList()
	{
		// Cleared first so a missing area leaves an empty list, which UpdateMessage and
		// UpdateListItem treat as no orders.
		questList.Clear();

		var areaParam = QuestAreaParamManager.FindAreaParam( areaId );
		if ( areaParam == null ) {
			return;
		}
		QuestOrderInfo info = new QuestOrderInfo();
		var character = Griffon.Models.UserInfoModel.Get().GetSelectedCharacter();

		// Keeps the area's quest order and drops quests locked for the currently selected
		// character.
		foreach ( var questId in areaParam._questList ) {
			var questParam = QuestParamManager.FindQuestParam( questId );
			if ( !QuestParamManager.IsUnlock( questParam, character ) ) {
				continue;
			}
			info._questId = questParam.id;
			info._masterData = questParam._masterData;
			questList.Add( info );
		}
	}

	/// <summary>
	/// リストアイテム更新
	/// </summary>
	/// <returns><c>true</c>, if list item was updated, <c>false</c> otherwise.</returns>
	private bool UpdateListItem()
	{
		// 一度すべてのアイテムを非表示にしてから必要なものに情報を設定する
		foreach ( var item in _itemDict ) {
			// Hiding every pooled item first keeps items left over from a longer previous list
			// from staying visible.
			item.Value.gameObject.SetActive( false );
		}

		UIUtility.SetActive( _listRoot.gameObject, true );

		for ( int i = 0; i < questList.Count; ++i ) {
			var info = questList[i];

			// アイテムDictから対象のアイテムを取得する
			OrdersListItem item = null;
			// Quests past the pool size have no item and are skipped.
			if ( !_itemDict.TryGetValue( i, out item ) ) {
				continue;
			}
			item.gameObject.SetActive( true );
			// 情報を当該リストアイテムに設定
			item.SetInfo( info );
		}

		// Always returns true; UpdateItemList ignores the result.
		return true;
	}

	/// <summary>
	/// リストのスクロール位置を指定する
	/// </summary>
	public void SetScrollPosition()
	{
		if ( _dragRoot == null ) {
			return;
		}

		// 一番下のクエストを取得して、スクロール位置を合わせる
		var questIds = new List<GriffonData.QuestIdentifier>();
		var character = Griffon.Models.UserInfoModel.Get().GetSelectedCharacter();

		// Only active items count, which after UpdateListItem are the shown quests, and each is
		// checked for unlock again.
		foreach ( var pageDataAccessor in _itemDict.Values ) {
			if ( !pageDataAccessor.gameObject.activeSelf ) {
				continue;
			}

			var questParam = QuestParamManager.FindQuestParam( pageDataAccessor.QuestId );
			if ( !QuestParamManager.IsUnlock( questParam, character ) ) {
				continue;
			}

			questIds.Add( pageDataAccessor.QuestId );
		}

		// Ascending by code; codes 105, 101, 103 sort to 101, 103, 105, so 105 is chosen normally
		// and 101 in debug mode.
		questIds.Sort( ( x, y ) => ( x.code - y.code ) );
		// With no active unlocked item the scroll position is left unchanged.
		if ( 0 < questIds.Count ) {
			GriffonData.QuestIdentifier questId;
			// デバッグ時は閉鎖済死んだ狩場を全て出すので、スクロール位置を一番上に持ってくる
			if ( !SingletonClass<QuestManager>.GetInstance().IsDebugMode ) {
				questId = questIds[questIds.Count - 1];
			} else {
				questId = questIds[0];
			}

			OrdersListItem questItem = GetOrderQuestItem( questId );
			if ( questItem != null ) {
				_dragRoot.MovePos( questItem.gameObject.transform.position );
			}
		}
	}

	/// <summary>
	/// Quest IDでクエスト情報アクセサを検索する
	/// </summary>
	private OrdersListItem GetOrderQuestItem( GriffonData.QuestIdentifier id )
	{
		// Linear search over every pooled item, active or not; the first match wins.
		foreach ( var questItem in _itemDict.Values ) {
			if ( questItem.QuestId == id ) {
				return questItem;
			}
		}
		return null;
	}

	/// <summary>
	/// スクロール可能なようにボックスコライダーを追加
	/// </summary>
	private void AddScrollCollider()
	{
		if ( _listRoot.gameObject.GetComponent<BoxCollider>() == null ) {
			var collider = NGUITools.AddWidgetCollider( _listRoot.gameObject ) as BoxCollider;
			collider.size = new Vector3( collider.size.x * 1.05f, collider.size.y * 1.05f, 0 );
		}
	}

	/// <summary>
	/// フレンド検索時の更新処理
	/// </summary>
	public void OnRecvSearchRooms()
	{
		// Pushes each quest's current roomInfo, which may be null after a search cleared it, to
		// its item; items whose quest is not found keep their state.
		foreach ( var item in _itemDict ) {
			QuestParam questParam = QuestParamManager.FindQuestParam( item.Value.QuestId );
			if ( questParam != null ) {
				item.Value.OnUpdateRoomState( questParam.roomInfo );
			}
		}
	}

	private bool IsEnableSpecialQuestArea()
	{
		// スタンバイシーンから起動された場合は常設場を表示しない。（当該シーンではここで使用している特殊狩猟場テーブルが無い）
		if ( SingletonClass<QuestManager>.GetInstance().OpenAreaType == QuestManager.OPEN_AREA_TYPE.FROM_STANDBYROOM ) {
			return false;
		}
		// Both the area prefab and the schedule kinds must be assigned; specialAreaCodes alone
		// does not enable the feature.
		return ( this.areaItemPrefab != null ) && ( this.scheduleKinds != null );
	}

	private List<SpecialQuestAreaInfo> GetSpecialQuestAreas()
	{
		var areaItems = new List<SpecialQuestAreaInfo>();
		var model = Griffon.Models.ScheduleModel.Get();
		// Kinds are processed in array order, and within a kind each in-session schedule becomes
		// an entry unless its location is unknown or its area is locked.
		for ( int i = 0; i < this.scheduleKinds.Length; i++ ) {
			var kind = this.scheduleKinds[i];
			var infos = model.GetSchedulesInSession( kind );
			for ( int j = 0; j < infos.Count; j++ ) {
				var schedule = infos[j];
				var location = QuestAreaLocationTableHelper.GetQuestAreaLocationData( schedule.Code );
				if ( location == null ) {
					continue;
				}
				var area = QuestAreaParamManager.FindAreaParam( location.id );
				if ( !QuestAreaParamManager.IsUnlock( area ) ) {
					continue;
				}
				var areaInfo = new SpecialQuestAreaInfo { info = location, schedule = schedule };
				areaItems.Add( areaInfo );
			}
		}

		// Fixed codes are filtered the same way; no duplicate check is made against the scheduled
		// entries.
		if ( specialAreaCodes != null ) {
			for ( int i = 0; i < specialAreaCodes.Length; i++ ) {
				var id = new GriffonData.QuestAreaIdentifier( specialAreaCodes[i] );
				var location = QuestAreaLocationTableHelper.GetQuestAreaLocationData( id );
				if ( location == null ) {
					continue;
				}
				var area = QuestAreaParamManager.FindAreaParam( location.id );
				if ( !QuestAreaParamManager.IsUnlock( area ) ) {
					continue;
				}
				var areaInfo = new SpecialQuestAreaInfo { info = location, schedule = null };
				areaItems.Add( areaInfo );
			}

		}
		return areaItems;
	}

	private void UpdateSpecialQuestArea()
	{
		if ( !this.IsEnableSpecialQuestArea() ) {
			return;
		}
		var specialAreas = this.GetSpecialQuestAreas();
		// The pool only grows; surplus items from an earlier, longer result are simply left
		// hidden.
		this.CreateSpecialQuestAreaItems( specialAreas.Count );

		this.areaItems.ForEach( ( item ) => {
			item.gameObject.SetActive( false );
		} );
		for ( int i = 0; i < specialAreas.Count; i++ ) {
			var area = specialAreas[i];
			var item = this.areaItems[i];
			// Fixed-code entries pass a null kind.
			var kind = area.schedule != null ? ( Solleren.Griffon.Network.SCHEDULE_KIND? )area.schedule.Kind : null;
			item.gameObject.SetActive( true );
			item.SetArea( area.info.id, kind );
		}
	}

	private void CreateSpecialQuestAreaItems( int count )
	{
		if ( !this.IsEnableSpecialQuestArea() ) {
			return;
		}
		var parent = this._listRoot.gameObject;
		// Indexes continue after the order items: with _listItemMax 10, the first special-area
		// item gets 10, the next 11.
		for ( int i = this.areaItems.Count; i < count; i++ ) {
			var item = UIUtility.InstantiateGetComponent<SpecialQuestAreaListItem>( parent, this.areaItemPrefab );
			item.SetListIndex( this._listItemMax + i );
			item.OnClickEvent += this.OnClickArea;
			this.areaItems.Add( item );
		}
	}

	private void OnClickArea( GriffonData.QuestAreaIdentifier areaId )
	{
		// Stores the clicked area, registers MoveScene_HuntingFieldQuestListMapToListMap as the
		// function to run during the fade, then starts the fade.
		QuestScene.SetAreaId( areaId );
		QuestScene.SetFadeExecFunc( QuestScene.MoveScene_HuntingFieldQuestListMapToListMap );
		QuestScene.FadeInOut();
	}
}
