/*
 * Builds one vertical block of the quest map. Build stores the block index, looks up that block's
 * map parameters, creates or reuses an area location for each listed area, and then loads and
 * measures the background. Location instances live in the map scene's LocationDict, so building a
 * block again rebuilds the existing locations instead of duplicating them. Size keeps its default
 * until the background has loaded and been measured, and the scene reads it afterwards to stack
 * the blocks. Build has to run as a coroutine, because it waits a physics step after each new
 * location and polls for the background load callback.
 */
using UnityEngine;
using System.Collections;
using GriffonData;

/// <summary>
/// マップの１ブロック
/// </summary>
public class AreaMapBlock : GriffonBehaviour
{
	// --------------------------------------------------
	// static

	const string HierarchyNameFormat = "Block:{0}";

	// --------------------------------------------------
	// define

	// --------------------------------------------------
	// variable

	[SerializeField] int _index;

	/// <summary>
	/// Shows the block background. Its atlas is cleared before each load and set again only when
	/// the load returns an object.
	/// </summary>
	[SerializeField] UISprite _bgSprite;

	/// <summary>拠点生成物の親</summary>
	[SerializeField] GameObject _rootLocation;

	/// <summary>拠点生成用のプレハブ</summary>
	[SerializeField] GameObject _locationPrefab;

	/// <summary>背景画像表示用ＮＧＵＩパネル</summary>
	[SerializeField] GameObject backgroundRoot;

	// --------------------------------------------------
	// member

	// --------------------------------------------------
	// accessor

	/// <summary>対象ブロックのサイズ</summary>
	public Vector2 Size { get; private set; }

	// --------------------------------------------------
	// unity event

	Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification( );
	/// <summary>
	/// Drops the load callback, so a result delivered after destruction has no handler left to
	/// write into SetBackground's captured locals.
	/// </summary>
	void OnDestroy( )
	{
		loadNotification.OnResult = null;
	}

	// --------------------------------------------------
	// function

	/// <summary>
	/// ビルド
	/// </summary>
	/// <param name="index"></param>
	public IEnumerator Build( int index )
	{
		_index = index;

		// The block index is the key into the map parameter table, and the same param drives both
		// location creation and the background.
		var param = SingletonClass<QuestMapParamManager>.GetInstance( ).FindMapParam( _index );

		// 拠点生成
		yield return StartCoroutine( CreateAreaLocation( param ) );

		// ブロック背景設定
		yield return StartCoroutine( SetBackground( param ) );

		// ブロック名設定
		name = string.Format( HierarchyNameFormat, _index );

		yield break;
	}

	/// <summary>
	/// エリア拠点生成
	/// </summary>
	/// <param name="param"></param>
	public IEnumerator CreateAreaLocation( Solleren.Griffon.Quest.MapParam param )
	{
		AreaLocation location = null;

		var locationDict = AreaMapScene.GetInstance( ).LocationDict;

		foreach ( var areaId in param._areaList )
		{
			// Outside debug mode, areas with no location data or with difficulty NONE are skipped.
			// Debug mode builds every listed area.
			if ( !SingletonClass<QuestManager>.GetInstance().IsDebugMode )
			{
				var info = QuestAreaLocationTableHelper.GetQuestAreaLocationData( areaId );
				//キャラクター固有を別チャプターが繋を仕様から、デフォルトのキャラ固有を表示しないようにします。
				if( info == null )continue;
				if( info.difficulty == Solleren.Griffon.Network.DIFFICULTY.NONE )continue;
			}

			// A location already in the scene-wide dictionary is rebuilt in place. Only missing
			// ids are instantiated, waited on and registered, so an id repeated in _areaList is
			// added once and then just rebuilt.
			if ( !locationDict.TryGetValue( areaId, out location ) )
			{
				location = UIUtility.InstantiateGetComponent<AreaLocation>( _rootLocation, _locationPrefab );
				// Awakeがないと描画データ取得が正常動作しないため
				yield return new WaitForFixedUpdate();
				locationDict.Add( areaId, location );
			}

			location.Build( areaId );
		}
	}

	/// <summary>
	/// ブロック背景設定
	/// </summary>
	/// <returns></returns>
	IEnumerator SetBackground( Solleren.Griffon.Quest.MapParam param )
	{
		// GetMapTextureParams splits the master background value into a resource file number and
		// the sprite name inside that atlas.
		int fileNo = 0;
		string texName = string.Empty;
		QuestAreaParamManager.GetMapTextureParams( param._masterData._background, out fileNo, out texName );

		_bgSprite.atlas = null;

		GameObject loadObject = null;
		bool isLoaded = false;
		// The shared notification gets a fresh callback on each call. The loop below polls
		// isLoaded every frame until the resource manager reports a result, which may be null.
		loadNotification.OnResult = (obj) => { loadObject = obj as GameObject; isLoaded = true; };
		SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadQuestBackground( fileNo, loadNotification );
		while (!isLoaded)
		{
			yield return null;
		}

		// On a failed load the atlas stays null and Size keeps its previous value, which is zero
		// on a fresh block.
		if (loadObject != null)
		{
			UIAtlas atlas = loadObject.GetComponent<UIAtlas>();
			_bgSprite.atlas = atlas;
			_bgSprite.spriteName = texName;

			// One physics step lets NGUI apply the new sprite before its bounds are measured.
			yield return new WaitForFixedUpdate( );
			
			// Bounds are taken relative to backgroundRoot, so Size is the background's extent in
			// that panel's local units.
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(backgroundRoot.transform);
			Size = bounds.size;
		}
	}
}
