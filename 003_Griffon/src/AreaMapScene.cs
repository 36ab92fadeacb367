/*
 * Drives the quest world map screen. It builds one AreaMapBlock per map index, stacks the blocks
 * by their measured heights, draws road lines from unlocked areas to their unlocked parents, and
 * filters the visible areas and roads by the selected difficulty tab. Build is the entry
 * coroutine: on the first build after Open it also positions the blocks and creates the roads, and
 * on every build it works out which tabs are locked, picks the tab to show and scrolls to an area.
 * A static instance set in Awake lets the blocks reach the shared location dictionary, which holds
 * one AreaLocation per area id across rebuilds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using GriffonData;
using Solleren.Griffon.Quest;
using Game.NewResources;
using Solleren.Griffon;
using Solleren.Griffon.Network;


/// <summary>
/// 冒険マップ画面
/// </summary>
public class AreaMapScene : WindowBase
{
	// --------------------------------------------------
	// static

	static AreaMapScene _instance = null;

	// --------------------------------------------------
	// define
	class RoadLineInfo
	{
		/// <summary>
		/// Pairs a spawned road with its area's difficulty, so UpdateRoad can show only the roads
		/// of the current tab. road is null when the road resource failed to load.
		/// </summary>
		public AreaRoad road;
		public DIFFICULTY difficulty;
	}

	// --------------------------------------------------
	// variable

	// ------------------------------
	// インスペクタ参照

	/// <summary>ＮＧＵＩ、マップブロックの親</summary>
	[SerializeField] GameObject _rootMapBlock;

	/// <summary>マップブロックのプレハブ</summary>
	[SerializeField] GameObject _mapBlockPrefab;
	
	/// <summary>クリティカルミッションボタンの親オブジェクト</summary>
	[SerializeField] GameObject _specialQuestMenuRoot;
	
	/// <summary>クリティカルミッションボタンのタグ付けLineUp</summary>
	[SerializeField] UILineUp _specialQuestLineup;

	/// <summary>
	/// Optional. Open sets it up only when it is assigned.
	/// </summary>
	[SerializeField] UIStaminaGauge staminaGauge;

	/// <summary>none表示ボタン</summary>
	[SerializeField] GameButton noneButton;
	/// <summary>容易ボタン</summary>
	[SerializeField] AreaMapTab easyTab;
	/// <summary>標準ボタン</summary>
	[SerializeField] AreaMapTab normalTab;
	/// <summary>難しいボタン</summary>
	[SerializeField] AreaMapTab hardTab;

	/// <summary>新規冒険エリア解放演出</summary>
	[SerializeField]
	OpenNewDifficultyArea OpenNewDifficulty;

	/// <summary>職業解放演出</summary>
	[SerializeField]
	OpenNewJobArea OpenNewJobArea;

	[SerializeField]
	DebugUIControl debugUIControl;


	// ------------------------------
	// クラス内変数

	/// <summary> マップブロックインデックスリスト </summary>
	List<int> _mapBlockIdList = new List<int>( );

	/// <summary> 初開封か？ </summary>
	bool initialize = true;

	/// <summary> Index, Instance </summary>
	Dictionary<int, AreaMapBlock> _mapBlockDict = new Dictionary<int, AreaMapBlock>( );

	/// <summary> Id, AreaLocationInfo </summary>
	Dictionary<QuestAreaIdentifier, AreaLocation> _locationDict = new Dictionary<QuestAreaIdentifier, AreaLocation>( );


	/// <summary>
	/// The parent quests of the first NORMAL and HARD bridging quests, found in
	/// CalculateUnlockDifficulty and left unchanged in debug mode. They feed the locked-tab dialog
	/// and the unlock animation check.
	/// </summary>
	QuestParam unlockNormalQuest;
	QuestParam unlockHardQuest;

	[SerializeField]
	GameObject roadRoot;
	/// <summary>
	/// Roads recorded by CreateRoad. Entries are appended one by one as each road's load finishes,
	/// and ClearRoadLine destroys and empties them.
	/// </summary>
	List<RoadLineInfo> lineList = new List<RoadLineInfo>();

	// --------------------------------------------------
	// accessor

	/// <summary> 名前で識別した冒険エリアにアクセスできるディクショナリ </summary>
	public Dictionary<QuestAreaIdentifier, AreaLocation> LocationDict
	{
		get { return _locationDict; }
	}

	// --------------------------------------------------
	// static function

	public static AreaMapScene GetInstance( )
	{
		// Returns whichever instance ran Awake last, or null before any has.
		return _instance;
	}

	// --------------------------------------------------
	// unity event

	void Awake( )
	{
		_instance = this;
	}

	// --------------------------------------------------
	// override function

	// 開く
	public override void Open( )
	{
		base.Open( );

		UIUtility.SetActiveRecursively( gameObject, true );

		// The special quest menu appears only once the selected character's state id has reached
		// TutorialProgress_3.
		_specialQuestMenuRoot.SetActive( (EventTutorialConstants.TutorialProgress_3 <= Griffon.Models.UserInfoModel.Get().GetSelectedCharacter().StateId) );

		DebugUIControl.updateVisible(debugUIControl);
		
		if (staminaGauge != null)
		{
			staminaGauge.SetupSelf();
		}

		// Reset so the next Build repeats block positioning and road creation.
		initialize = true;
	}

	// 閉じる
	public override void Close( )
	{
		UIUtility.SetActiveRecursively( gameObject, false );

		EventTriggerExtensions.Event_Quest_Exit_WorldMap( new EventTrigger( ) );
	}

	// 構築
	public IEnumerator Build( )
	{
		// Blocks come first, because SetupPosition reads each block's Size and CreateRoadLine
		// reads the locations that the blocks register.
		yield return StartCoroutine( BuildMapBlock( ) );

		// 初オープン時はセットアップを行う
		if ( initialize )
		{
			yield return StartCoroutine( SetupPosition( ) );

			CreateRoadLine();
		}
		
		yield return null;
		
		// mission
		_specialQuestLineup.Reposition( );
		
		// Must run before the tab choice below, which reads IsDisable on the normal and hard tabs.
		CalculateUnlockDifficulty();
		// Defaults to EASY. The current area's difficulty wins only when it is NORMAL or HARD and
		// that tab is enabled, so a HARD area with the hard tab disabled still opens on EASY.
		DIFFICULTY open_difficulty = DIFFICULTY.EASY;

		// 選択中のエリアが現在の冒険難易度であれば、そちらを表示する。
		var target_code = SingletonClass<QuestManager>.GetInstance().AreaId;
		if (target_code != QuestAreaIdentifier.Default)
		{
			// 対象の QuestAreaLocationData を引っ張ってくる。
			var area = QuestAreaLocationTableHelper.GetQuestAreaLocationData(target_code);
			if (null != area)
			{
				switch ( area.difficulty )
				{
				case DIFFICULTY.NORMAL:
					if (!normalTab.IsDisable)
					{
						open_difficulty = area.difficulty;
					}
					break;
				case DIFFICULTY.HARD:
					if ( !hardTab.IsDisable )
					{
						open_difficulty = area.difficulty;
					}
					break;
				}
			}
		}

		UpdateDifficulty(open_difficulty);

		if (!SingletonClass<QuestManager>.GetInstance().IsDebugMode)
		{
			// 初回起動時は mapblock が更新された次のフレームでスクロール位置をポジションを更新する。
			// そうしないと sizeY が 0 になり、正常に初期位置がセットされない。

			yield return null;
			SetScrollPosition();
		}
		// Cleared only here at the end, so a Build that stops earlier repeats the first-time setup
		// on the next call.
		initialize = false;

		EventTriggerExtensions.Event_Quest_Enter_WorldMap( new EventTrigger( ) );
	}

	/// <summary>
	/// マップブロックビルド
	/// </summary>
	IEnumerator BuildMapBlock( )
	{
		AreaMapBlock instance = null;

		// Blocks are keyed by map index and reused on later builds. Every block is rebuilt each
		// time, one after another.
		var indexList = QuestMapParamManager.GetMapIndexList( );

		foreach ( var index in indexList )
		{
			if ( !_mapBlockDict.TryGetValue( index, out instance ) )
			{
				instance = UIUtility.InstantiateGetComponent<AreaMapBlock>( _rootMapBlock, _mapBlockPrefab );
				_mapBlockDict.Add( index, instance );
				_mapBlockIdList.Add( index );
			}

			yield return StartCoroutine( instance.Build( index ) );
		}
	}
	
	#region 新規難易度開放演出
	/// <summary>
	/// 新規難易度開放演出
	/// </summary>
	public IEnumerator PlayDifficultyUnlockAnim()
	{
		//ハードとベリーハードの2種類
		DIFFICULTY[] DifficultyKind = new DIFFICULTY[] { DIFFICULTY.NORMAL, DIFFICULTY.HARD };

		for (int i = 0; i < DifficultyKind.Length; i++)
		{
			//クエストが未開放の場合はスキップ
			if (QuestParamManager.IsCharacterUnexplored(unlockNormalQuest))
			{
				continue;
			}
			//新規開放でなければスキップ
			if (!SingletonClass<QuestAreaParamManager>.GetInstance().IsNewOpenDifficulty(DifficultyKind[i]))
			{
				continue;
			}

			IEnumerator waitUnlockDifficulty = OpenNewDifficulty.PlayOpen(DifficultyKind[i]);
			if (waitUnlockDifficulty != null)
			{
				while (waitUnlockDifficulty.MoveNext()) { yield return null; }
			}
		}
	}
	#endregion

	#region 新規職業開放演出
	/// <summary>
	/// 職業の新規開放演出
	/// </summary>
	/// <returns></returns>
	public IEnumerator PlayJobAreaUnlockAnim()
	{
		//既に２次職が決定している場合は除外
		if (EventScriptBase.IsSecondJob())
		{
			// There are three early exits: a second job is already chosen, the once-only flag is
			// no longer initial, or the job change area is still locked.
			yield break;
		}

		//フラグが有効か
		if (!Griffon.Models.TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.FIRST_COMPLETE_JOBAREA).IsInitial)
		{
			yield break;
		}
			
		//職業冒険エリアが開放されていない場合は除外
		if (!QuestAreaParamManager.IsUnlockArea(QuestAreaLocationTableHelper.FindJobChangeQuestArea(), null))
		{
			yield break;
		}

		//演出を再生する
		System.Collections.IEnumerator waitUnlock = OpenNewJobArea.PlayJobChangeAreaOpen();
		if (waitUnlock != null)
		{
			while (waitUnlock.MoveNext())
			{
				yield return null;
			}
		}
	}
	#endregion

	/// <summary>
	/// マップブロックのポジションセットアップ
	/// </summary>
	IEnumerator SetupPosition( )
	{
		float start_y = 0f;
		
		AreaMapBlock instance = null;
		
		var indexList = QuestMapParamManager.GetMapIndexList( );

		// Waits one physics step so that each block's measured Size is in place before stacking.
		yield return new WaitForFixedUpdate( );

		// Blocks are stacked in map index order starting at y = 0, each offset by the total height
		// of those before it. For example, heights 800 and 600 put three blocks at 0, 800 and
		// 1400. Indices without a block are skipped and add no height.
		foreach ( var index in indexList )
		{
			if ( !_mapBlockDict.TryGetValue( index, out instance ) ) continue;

			instance.transform.localPosition = new Vector3( 0f, start_y, 0f );
			start_y += instance.Size.y;
		}
	}

	/// <summary>
	/// 冒険エリアに合わせてスクロールポジションをセットする
	/// debug : エリア作成者が作業しているエリアにカメラをあわせる
	/// release : 最後にクリアしたエリアにカメラをあわせる
	///           ただし、すべてのエリアがロックしていた場合は 最初のエリアにあわせる
	/// </summary>
	void SetScrollPosition( )
	{
		QuestAreaIdentifier target_code = SingletonClass<QuestManager>.GetInstance().AreaId;

		// With no current area, the view scrolls to an unlocked area: the lowest id in debug mode,
		// otherwise the highest, using QuestAreaIdentifier's own sort order. With no unlocked
		// areas nothing scrolls.
		if (target_code == QuestAreaIdentifier.Default)
		{

			var unlocks = new List<QuestAreaIdentifier>();
			foreach (var item in _locationDict)
			{
				var param = QuestAreaParamManager.FindAreaParam(item.Value.AreaId);
				if (QuestAreaParamManager.IsUnlock(param))
				{
					unlocks.Add(item.Value.AreaId);
				}
			}
			unlocks.Sort();

			UIDraggablePanelScroller pan = _rootMapBlock.GetComponent<UIDraggablePanelScroller>();
			if (unlocks.Count > 0)
			{
				AreaLocation target = null;
				if (SingletonClass<QuestManager>.GetInstance().IsDebugMode)
				{
					target = GetLocationInstance(unlocks[0]);
				}
				else
				{
					target = GetLocationInstance(unlocks[unlocks.Count-1]);
				}
				if (pan != null && target != null)
				{
					// MovePos receives the location's world position.
					pan.MovePos(target.gameObject.transform.position);
				}
			}
		}
		else
		{
			UIDraggablePanelScroller pan = _rootMapBlock.GetComponent<UIDraggablePanelScroller>();
			AreaLocation target = GetLocationInstance(target_code);
			
			if (pan != null && target != null)
			{
				pan.MovePos(target.gameObject.transform.position);
			}
		}
	}

	/// <summary>
	/// 冒険エリアのインスタンスを取得する
	/// </summary>
	public AreaLocation GetLocationInstance( QuestAreaIdentifier areaId )
	{
		AreaLocation location = null;
		// Unknown ids give null, which the callers check before use.
		if ( !_locationDict.TryGetValue( areaId, out location ) )
		{
			return null;
		}
		return location;
	}

	/// <summary>
	/// 難易度のロックを見てディクショナリのエリアをフィルタリングし表示する
	/// また、ボタンのロック設定も行う
	/// </summary>
	/// <param name="difficulty"></param>
	void UpdateDifficulty( DIFFICULTY difficulty )
	{
		// 難易度で表示非表示設定
		foreach ( var item in _locationDict )
		{
			var info = item.Value;

			// An area shows only when it is unlocked and matches the selected difficulty, so NONE
			// shows only the unlocked NONE areas.
			info.SetVisible( info.IsUnlocked && info.Difficulty == difficulty );
		}

		UpdateRoad(difficulty);
		
		// The active tab's button is locked, which matches AreaMapTab.FrontTab locking its button
		// while in front.
		noneButton.SetButtonLock( difficulty == DIFFICULTY.NONE );
		easyTab.FrontTab( difficulty == DIFFICULTY.EASY );
		normalTab.FrontTab( difficulty == DIFFICULTY.NORMAL );
		hardTab.FrontTab( difficulty == DIFFICULTY.HARD );
	}

	/// <summary>
	/// 各冒険エリアページでの難易度表示ロック判定
	/// </summary>
	void CalculateUnlockDifficulty( )
	{
		// Debug mode enables every tab and leaves the unlock quests unchanged.
		if ( SingletonClass<QuestManager>.GetInstance( ).IsDebugMode )
		{
			easyTab.DisableTab(false);
			normalTab.DisableTab(false);
			hardTab.DisableTab(false);

			return;
		}
		unlockNormalQuest = GetUnlockDifficultyQuestParam(DIFFICULTY.NORMAL);
		unlockHardQuest = GetUnlockDifficultyQuestParam(DIFFICULTY.HARD);

		easyTab.DisableTab(false);
		// A tab's disabled state follows IsCharacterUnexplored for the unlock quest found above.
		// EASY is never disabled.
		normalTab.DisableTab(QuestParamManager.IsCharacterUnexplored(unlockNormalQuest));
		hardTab.DisableTab(QuestParamManager.IsCharacterUnexplored(unlockHardQuest));
	}

	/// <summary>
	/// 指定地域の難易度完了に必要なクエストを探す
	/// </summary>
	QuestParam GetUnlockDifficultyQuestParam(DIFFICULTY difficulty)
	{
		var query = DatabaseAsset.GetInstance().Database.QuestTable;

		// Finds the first quest of the given difficulty whose parent quest exists and has a lower
		// difficulty, relying on the enum order of DIFFICULTY.
		var data = query.Find((obj) =>
		{
			// 難易度を見る
			if (obj.difficulty != difficulty)
				return false;

			// 親クエストの難易度を見る。
			QuestTableItem parentQuest = QuestTableHelper.GetQuestInfo(obj.parentQuestId);

			return (parentQuest != null && parentQuest.difficulty < difficulty);
		});

		if (data != null)
		{
			QuestParam param;
			// Returns the parent quest's runtime param, which is the quest that must be cleared.
			// The result is null when no such quest or param exists.
			if (SingletonClass<QuestParamManager>.GetInstance().Params.TryGetValue(data.parentQuestId, out param))
			{
				return param;
			}
		}
		return null;
	}

	/// <summary>
	/// 指定地域の難易度完了に必要なクエストが未完了であることを通知するダイアログを開く
	/// </summary>
	void OpenDisalbeDifficultyDialog(QuestParam param)
	{
		if (param == null)
		{
			return;
		}

		// The format string takes three arguments: the difficulty label, the area name (empty when
		// the area has no location data) and the quest name.
		string difficulty = GetDifficultyString(param._masterData.difficulty);
		var locationData = QuestAreaLocationTableHelper.GetQuestAreaLocationData(param._masterData.areaId);
		string areaName = (locationData != null) ? locationData.name : string.Empty;
		string stringTable = StringTableHelper.GetStringData(65, 107);
		string text = string.Format( stringTable, difficulty, areaName, param._masterData.questName );
		CommonDialog.Open_Ok(text);
	}

	string GetDifficultyString(DIFFICULTY difficulty)
	{
		switch (difficulty)
		{
		case DIFFICULTY.NONE:
			return StringTableHelper.GetStringData(65, 1000);
		case DIFFICULTY.EASY:
			return StringTableHelper.GetStringData(65, 1001);
		case DIFFICULTY.NORMAL:
			return StringTableHelper.GetStringData(65, 1002);
		case DIFFICULTY.HARD:
			return StringTableHelper.GetStringData(65, 1003);
		// Unknown difficulties give an empty label.
		default:
			return string.Empty;
		}
	}

	// 戻る
	void BtnClick_Back( GameObject gameobject )
	{
		QuestScene.CancelQuestScene( );
	}

	void OnClickHelpQuest( )
	{
		// Help participation is refused with a dialog until multiplay has opened.
		if ( !Griffon.Models.UserInfoModel.Get( ).IsMultiPlayOpened )
		{
			CommonDialog.Open_Ok( StringTableHelper.GetStringData( 64, 1000 ) );
			return;
		}

		Griffon.Models.QuestRoomModel.RequestParticipateAsHelp( null );
	}

	/// <summary>
	/// クリティカルミッションボタン
	/// </summary>
	void OnClickDayOfWeekQuest( )
	{
		// クリティカルミッション一覧へ
		QuestManager.OpenDayOfWeekQuestList( );
	}

	/// <summary>
	/// クリティカルミッション詳細ボタン
	/// </summary>
	void OnClickDayOfWeekQuestDetail( )
	{
		// クリティカルミッション詳細へ
		QuestManager.OpenDayOfWeekQuestDetail( );
	}

	/// <summary>
	/// none表示設定ボタン
	/// </summary>
	void OnClickDifficultyNone( )
	{
		UpdateDifficulty( DIFFICULTY.NONE );
	}

	/// <summary>
	/// 容易表示設定ボタン
	/// </summary>
	void OnClickDifficultyEasy( )
	{
		UpdateDifficulty( DIFFICULTY.EASY );
	}

	/// <summary>
	/// 標準表示設定ボタン
	/// </summary>
	void OnClickDifficultyNormal( )
	{
		// A disabled tab doesn't switch the filter. It opens a dialog naming the quest that is
		// still required.
		if (!normalTab.IsDisable)
		{
			UpdateDifficulty(DIFFICULTY.NORMAL);
		}
		else
		{
			OpenDisalbeDifficultyDialog(unlockNormalQuest);
		}
	}

	/// <summary>
	/// 難関表示設定ボタン
	/// </summary>
	void OnClickDifficultyHard( )
	{
		if (!hardTab.IsDisable)
		{
			UpdateDifficulty(DIFFICULTY.HARD);
		}
		else
		{
			OpenDisalbeDifficultyDialog(unlockHardQuest);
		}
	}

	/// <summary>
	/// ルート線を作る
	/// </summary>
	void CreateRoadLine()
	{
		SingletonClass<QuestManager>.GetInstance().isOpenNewAreaExist = false;

		// Existing roads are destroyed first, so repeated calls don't stack duplicate roads.
		ClearRoadLine();
		foreach (var item in _locationDict.Values)
		{
			var param = QuestAreaParamManager.FindAreaParam(item.AreaId);
			// Only unlocked areas are handled. A child area gets a road only when its parent is
			// unlocked and has a location, while a root area (parent code 0) is simply opened.
			if (param == null || !QuestAreaParamManager.IsUnlock(param))
			{
				continue;
			}

			AreaLocation currentInfo = GetLocationInstance(item.AreaId);
			if (param.masterData.parentAreaId.code != 0)
			{
				QuestAreaIdentifier parentId = param.masterData.parentAreaId;
				AreaParam parentParam = QuestAreaParamManager.FindAreaParam( parentId );
				if (parentParam == null || !QuestAreaParamManager.IsUnlock(parentParam))
				{
					continue;
				}

				AreaLocation parentLocation = GetLocationInstance(parentId);
				if (parentLocation == null)
				{
					continue;
				}

				// CreateRoad is started but not awaited, so lineList fills in as the loads finish,
				// and each area opens only after its road does.
				if (IsNewOpen(param))
				{
					StartCoroutine(CreateRoad(currentInfo, true));
				}
				else
				{
					StartCoroutine(CreateRoad(currentInfo, false));
				}
			}
			else
			{
				if (IsNewOpen(param))
				{
					//ここでなぜか新規オープンのエフェクトが消えるので、ルート線作成時にオープンするようにする
					currentInfo.Open(true);
					// Root areas close their new-open flag here, while areas with a road close it
					// at the end of CreateRoad.
					SingletonClass<QuestManager>.GetInstance().CloseNewOpenAreaFlag(currentInfo.AreaId);
				}
				else
				{
					currentInfo.Open(false);
				}
			}
		}
	}

	void ClearRoadLine()
	{
		for (int i = 0; i < lineList.Count; i++)
		{
			if (lineList[i].road != null)
			{
				UIUtility.DeleteObject(lineList[i].road.gameObject);
			}
		}
		lineList.Clear();
	}

	void UpdateRoad(DIFFICULTY difficulty)
	{
		// A road whose load hasn't finished is not in lineList yet, so it isn't filtered until the
		// next UpdateDifficulty.
		for (int i = 0; i < lineList.Count; i++)
		{
			RoadLineInfo target = lineList[i];
			if (target.road != null)
			{
				target.road.SetVisible(target.difficulty == difficulty);
			}
		}
	}

	public static bool IsNewOpen(AreaParam param)
	{
		// Debug mode always reports not new, so no open animation plays and no new-open flag is
		// closed.
		var ret = param._isNew;
		// デバッグモード時は、とりあえずつねにふつうにエリアを表示する。
		if (SingletonClass<QuestManager>.GetInstance().IsDebugMode)
		{
			ret = false;
		}
		return ret;
	}

	IEnumerator CreateRoad(AreaLocation area, bool isNew)
	{
		if (area == null)
		{
			yield break;
		}

		GameObject loadObject = null;
		bool isLoaded = false;
		// Each road coroutine uses its own notification, so several loads can be in flight at once.
		var roadNotification = new Game.NewResources.ResourcesManager.LoadNotification( );
		roadNotification.OnResult = (obj) => { loadObject = obj as GameObject; isLoaded = true; };
		SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadQuestAreaRoad(area.AreaId, roadNotification);
		while (!isLoaded)
		{
			yield return null;
		}

		if (isNew)
		{
			// A new area is put into its standby state before its road animation starts.
			area.StandbyAnimation();
		}

		AreaRoad road = null;
		if (loadObject != null)
		{
			road = UIUtility.InstantiateGetComponent<AreaRoad>(roadRoot, loadObject);
		}
		// An entry is recorded even when the road failed to load, so the area's difficulty is kept
		// alongside a null road.
		RoadLineInfo info = new RoadLineInfo();
		info.road = road;
		info.difficulty = area.Difficulty;
		lineList.Add(info);

		// The area opens when its road finishes, or at once when there is no road.
		System.Action onFinished = () => 
		{
			area.Open(isNew);
		};

		if (road != null)
		{
			road.Open(isNew, onFinished);
		}
		else
		{
			onFinished();
		}

		// The flag is closed as soon as the road starts, not when its animation ends.
		if(isNew){
			SingletonClass<QuestManager>.GetInstance().CloseNewOpenAreaFlag(area.AreaId)	;
		}
	}
}
