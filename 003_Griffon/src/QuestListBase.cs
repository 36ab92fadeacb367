/*
 * Base window for an area's quest list. Open starts Build, which points the order list at
 * QuestManager's current area and refreshes stamina and passive skills. Build then waits for the
 * background atlas, scrolls the list, and outside a battle scene starts searching for rooms every
 * seven seconds. Search results are written into each quest's roomInfo and pushed to the order
 * list through OnRecvSearchRooms. Most public methods forward to the order list only when one is
 * assigned, and IsUnlockMode suppresses the enter and exit quest list events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Game.NewResources;
using UnityEngine;

public class QuestListBase : WindowBase
{
	[SerializeField]
	protected OrdersQuestList ordersList;

	[SerializeField]
	protected UIStaminaGauge staminaGauge;

	[SerializeField]
	protected LearningPassiveSkills passiveSkills;

	[SerializeField]
	private UISprite bgSprite;

	[SerializeField]
	private int bgSpriteFile;

	[SerializeField]
	private string bgSpriteName = string.Empty;

	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

	private void BtnClick_AreaSelect(GameObject gameobject)
	{
		// Outside the standby-room case the fade runs GetQuitFunction, which subclasses can
		// override; from the standby room the quest scene is cancelled instead.
		if ( SingletonClass<QuestManager>.GetInstance().OpenAreaType != QuestManager.OPEN_AREA_TYPE.FROM_STANDBYROOM ) {
			QuestScene.SetFadeExecFunc( GetQuitFunction() );
			QuestScene.FadeInOut();
		} else {
			QuestScene.CancelQuestScene();
		}
	}

	//オーダーリスト通知
	public bool IsUnlockMode { get; set; }

	// スクロール制限
	public bool ScrollLimit {
		set {
			if( ordersList != null ) {
				ordersList.ScrollLimit = value;
			}
		}
	}

	private void Awake()
	{
		// Only while this stays false do Build and Close raise the enter and exit quest list
		// events.
		IsUnlockMode = false;
	}

	private void OnDestroy()
	{
		// Drops the callback SetBackground installed, along with the locals it captured.
		loadNotification.OnResult = null;
	}

	public override void Open()
	{
		base.Open();

		//データ作成
		StartCoroutine( Build() );
	}

	public override void Close()
	{
		base.Close();

		if( !IsUnlockMode ) {
			EventTriggerExtensions.Event_Quest_Exit_QuestList( new EventTrigger() );
		}
	}

	protected virtual IEnumerator Build()
	{
		var areaId = SingletonClass<QuestManager>.GetInstance().AreaId;
		var areaParam = QuestAreaParamManager.FindAreaParam( areaId );

		if ( ordersList != null ) {
			ordersList.SetTargetArea( areaId );
			ordersList.UpdateItemList();
		}

		// スタミナを更新
		if ( staminaGauge != null ) {
			staminaGauge.SetupSelf();
		}

		if(passiveSkills != null) {
			passiveSkills.Initialize( areaId );
		}

		yield return StartCoroutine(this.SetBackground());

		if ( ordersList != null ) {
			// At least one more frame passes after the background is ready before the list is
			// scrolled to its item positions.
			yield return null;
			ordersList.SetScrollPosition();
		}

		//BattleSceneからの呼び出しでなければ、
		//フレンドと一緒に狩猟が出来るかどうかが二重表示になるのでやらない
		if ( MonoInstance<BattleScene>.GetInstance() == null ) {
			// Started only when no BattleScene instance exists, so in battle no room search runs.
			StartCoroutine( PollRoomSearch() );
		}
		if( !IsUnlockMode ) {
			EventTriggerExtensions.Event_Quest_Enter_QuestList( new EventTrigger( new Griffon.EventQuestListParam() { AreaID = areaId } ) );
		}
	}

	/// <summary>
	/// リストアイテムタップ時のコールバックを設定
	/// </summary>
	/// <param name="callback"></param>
	public void SetClickListItemCallback( System.Action<GriffonData.QuestIdentifier> callback )
	{
		if ( ordersList != null ) {
			ordersList.SetClickListItemCallback( callback );
		}
	}

	/// <summary>
	/// リストアイテムのボタンロックを設定
	/// </summary>
	/// <param name="isLock"></param>
	public void SetListItemButtonLock( bool  isLock )
	{
		if ( ordersList != null ) {
			ordersList.SetListItemButtonLock( isLock );
		}
	}

	/// <summary>
	/// クエストリストアイテムの表示/非表示を指定する
	/// </summary>
	public void SetVisibleListItem( GriffonData.QuestIdentifier id, bool visible )
	{
		if ( ordersList != null ) {
			ordersList.SetVisibleListItem( id, visible );
		}
	}

	/// <summary>
	/// OpenするQuestリストアイテムのPopアニメーションを開始する
	/// </summary>
	public void StartListItemPopAnimation( GriffonData.QuestIdentifier id, System.Action<OrdersListItem> onFinished )
	{
		if( ordersList != null ) {
			ordersList.StartListItemPopAnimation( id, onFinished );
		}
	}

	/// <summary>
	/// リストのスクロール位置を指定する
	/// </summary>
	public void SetScrollPosition()
	{
		if ( ordersList != null ) {
			ordersList.SetScrollPosition();
		}
	}

	/// <summary>
	/// Sets the background.
	/// </summary>
	/// <returns>The background.</returns>
	protected IEnumerator SetBackground()
	{
		// The sprite has no atlas until loading finishes, and keeps none if the load returns no
		// object.
		this.bgSprite.atlas = null;

		GameObject loadObject = null;
		bool isLoaded = false;

		this.loadNotification.OnResult = (obj) => {
			loadObject = obj as GameObject;
			isLoaded = true;
		};

		// 背景取得
		ResourcesManager.GetInstance().LoadQuestBackground( this.bgSpriteFile, this.loadNotification );

		// Waits frame by frame until the callback fires, with no timeout.
		while ( !isLoaded ) {
			yield return null;
		}

		if ( loadObject != null ) {
			var atlas = loadObject.GetComponent<UIAtlas>();
			this.bgSprite.atlas = atlas;
			UIUtility.SetSprite( this.bgSprite, this.bgSpriteName );
		}
	}

	/// <summary>
	/// 遷移先メソッドを取得する
	/// </summary>
	/// <returns>The quit function.</returns>
	protected virtual QuestScene.FadeWaitFunc GetQuitFunction()
	{
		return QuestScene.MoveScene_ListMapToAreaMap;
	}
	/// <summary>
	/// 想定狩場情報の更新
	/// </summary>
	private void UpdateRoomState()
	{
		if(MonoInstance<BattleScene>.GetInstance() != null) {
			return;
		}
		var areaIdentifier = SingletonClass<QuestManager>.GetInstance().AreaId;
		var areaParam = QuestAreaParamManager.FindAreaParam( areaIdentifier );
		if ( areaParam == null ) {
			return;
		}

		// Only quests that are found and not marked is_single are searched; with none, no request
		// is sent.
		var ids = areaParam._questList.FindAll((code) => {
			var questParam = QuestParamManager.FindQuestParam( code );
			return questParam != null && !questParam._masterData.is_single;
		});
		if ( ids == null || ids.Count <= 0 ) {
			return;
		}

		// The search uses the single category 2, labelled below as the hunting game mode.
		var categories = new List<int>();
		//ゲームモード：狩猟
		categories.Add( 2 );

		var questCodes = ids.ConvertAll<int>( ( input ) => { return input.code; } );
		var webInterface = NetworkManager.GetInstance().Web.Interface;
		var task = webInterface.SearchRoomsAsync(questCodes, categories, null)
			.OnComplete(t => {
				//とりあえず、値設定を全部消す
				foreach ( var questCode in areaParam._questList ) {
					// Clearing every quest in the area first means a quest without a room in this
					// result ends with null roomInfo rather than an older value.
					var questParam = QuestParamManager.FindQuestParam( questCode );
					if ( questParam != null ) {
						questParam.roomInfo = null;
					}
				}

				foreach ( var roomInfo in t.Result.RoomInfos ) {
					// Each returned room is mapped back to a quest; rooms whose quest is not found
					// are ignored.
					var questCode = QuestTableHelper.Convert( roomInfo );
					var questParam = QuestParamManager.FindQuestParam( questCode );
					if ( questParam != null ) {
						//見つかったらそれぞれのパラメータにRoomInfoを設定する
						questParam.roomInfo = roomInfo;
					}
				}
				ordersList.OnRecvSearchRooms();
			});

		NetworkManager.GetInstance().Web.StartTask( task );
	}

	/// <summary>
	/// 想定狩場情報:定期更新
	/// </summary>
	/// <returns></returns>
	protected IEnumerator PollRoomSearch()
	{
		// The first search runs one frame after start, then every 7 seconds until the coroutine
		// stops with its object.
		yield return null;
		while ( true ) {

			UpdateRoomState();

			//一定タイミングで更新
			yield return new WaitForSeconds( 7 );
		}
	}
}
